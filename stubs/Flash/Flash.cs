// stubs/Flash: a stand-in for "FLASH MCU Programmer", the outside program BrideTo starts as
// Flash\Flash.exe for the "MCU (FUJ)" firmware type; not part of the product. It only shows its
// window, under the title BrideTo waits for, until it is closed.
using System.Windows.Forms;

static class Flash
{
    static void Main()
    {
        var form = new Form { Text = "FLASH MCU Programmer", Width = 360, Height = 120 };
        form.Controls.Add(new Label { Text = "Stand-in: no MCU programmer on this machine.", Dock = DockStyle.Fill });
        Application.Run(form);
    }
}
