// Stand-ins for TextBox.PlaceholderText and ErrorProvider.HasErrors of .NET's Windows Forms,
// which net48 and Mono lack. The hint is a grey label inside the box, shown while the box is empty.
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Enrollment
{
    internal static class WinForms
    {
        static readonly ConditionalWeakTable<TextBox, Label> Hints = new();

        extension(TextBox box)
        {
            public string PlaceholderText
            {
                set
                {
                    if (!Hints.TryGetValue(box, out var hint))
                    {
                        hint = new Label { AutoSize = true, ForeColor = SystemColors.GrayText, BackColor = Color.Transparent, Location = new Point(1, 1) };
                        hint.Click += (_, _) => box.Focus();
                        box.TextChanged += (_, _) => hint.Visible = box.TextLength == 0;
                        box.Controls.Add(hint);
                        Hints.Add(box, hint);
                    }
                    hint.Text = value;
                }
            }
        }

        extension(ErrorProvider provider)
        {
            // The controls are listed before GetError is asked: Mono's GetError adds a control to the parent.
            public bool HasErrors => Descendants(provider.ContainerControl).Any(control => provider.GetError(control) != "");
        }

        static List<Control> Descendants(Control parent)
        {
            var all = new List<Control>();
            foreach (Control control in parent.Controls)
            {
                all.Add(control);
                all.AddRange(Descendants(control));
            }
            return all;
        }
    }
}
