/*
 * A minimal dialog holding default group and boundary names; callers show it, then read both texts
 * back through the getters.
 */
using System.Windows.Forms;

namespace MangedAddin
{
    public class BoundaryForm : Form
    {
        private TextBox groupName = new TextBox { Text = "Group" };
        private TextBox boundary = new TextBox { Text = "Boundary", Top = 30 };

        public BoundaryForm()
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Top = 60 };
            Controls.AddRange(new Control[] { groupName, boundary, ok });
            // Pressing Enter closes the dialog with DialogResult.OK, the same as clicking the
            // button.
            AcceptButton = ok;
        }

        public string GetGroupName()
        {
            return groupName.Text;
        }

        public string GetBoundary()
        {
            return boundary.Text;
        }
    }
}
