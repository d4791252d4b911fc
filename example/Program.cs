using System;
using System.Windows.Forms;

namespace FifaControls08.Example
{
    // The example host: a form holding one ViewerMesh, following the control's size when an
    // import resizes it.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            ViewerMesh viewer = new ViewerMesh();
            form.Text = "ViewerMesh";
            form.Controls.Add(viewer);
            form.ClientSize = viewer.Size;
            viewer.SizeChanged += delegate { form.ClientSize = viewer.Size; };
            Application.Run(form);
        }
    }
}
