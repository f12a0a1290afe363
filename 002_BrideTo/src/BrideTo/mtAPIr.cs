// [older-link] fills this: the RS-232 link library of the older lines (used by ZALRIVO_Communication).
namespace mtAPIr
{
}
