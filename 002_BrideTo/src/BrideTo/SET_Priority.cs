using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// Dialog of the older lines' list code 202; no row returns that code, so it is never
    /// opened.
    /// </summary>
    public class SET_Priority : Form
    {
    }
}
