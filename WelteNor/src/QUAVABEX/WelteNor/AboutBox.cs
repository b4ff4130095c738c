/*
 * Lays out the dialog in code rather than through a designer: the product name and version come
 * from the assembly's attributes at run time, and the form is fixed-size without minimize or
 * maximize.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace QUAVABEX.WelteNor
{
    /// <summary>
    /// The help button's dialog: product name and version of the viewer, and OK.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Assembly assembly = typeof(AboutBox).Assembly;
            // The assembly must carry an AssemblyProductAttribute; without it GetCustomAttribute
            // gives null and reading Product throws.
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;

            Label label = new Label();
            label.Name = "labelProduct";
            label.Text = product + "\nVersion " + assembly.GetName().Version;
            label.Location = new Point(12, 12);
            label.Size = new Size(260, 40);

            Button ok = new Button();
            ok.Name = "buttonOK";
            ok.Text = "OK";
            ok.Location = new Point(197, 60);
            ok.Click += (s, e) => Close();

            Text = "About " + product;
            ClientSize = new Size(284, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // AcceptButton makes Enter click OK, which closes the form through the Click handler.
            AcceptButton = ok;
            Controls.Add(label);
            Controls.Add(ok);
        }
    }
}
