using System.ComponentModel;
using System.Windows.Forms;

namespace evralia
{
    /// <summary>
    /// The title-bar buttons of the main window: a plain Button that joins the form's component
    /// container, as LabelExt does.
    /// </summary>
    public class ButtonExt : Button
    {
        public ButtonExt()
        {
        }

        public ButtonExt(IContainer container)
            : this()
        {
            container.Add(this);
        }
    }
}
