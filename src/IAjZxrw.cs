/*
 * Declares two operations that implementers carry out on a given parent Windows Forms control.
 */
using System.Windows.Forms;

namespace Base.Forms
{
    public interface IAjZxrw
    {
        void Load(Control conParent);
        void UpdateData(Control conParent);
    }
}
