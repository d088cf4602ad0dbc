/*
 * A PictureBox whose window can be created with mirrored right-to-left layout, switched by the
 * designer-visible Mirrored property.
 */
using System;
using System.Windows.Forms;

namespace PrineVio
{
    public class transparentPictureBox : PictureBox
    {
        [System.ComponentModel.BrowsableAttribute(true),
System.ComponentModel.LocalizableAttribute(false),
System.ComponentModel.CategoryAttribute("Appearance"),
System.ComponentModel.DescriptionAttribute("Change to the right-to-left layout."),
System.ComponentModel.DefaultValueAttribute(false)]

        public bool Mirrored
        {
            get { return _mirrored; }
            set
            {
                // Raises the RightToLeftChanged notification only when the value actually changes.
                if (_mirrored != value)
                {
                    _mirrored = value;
                    OnRightToLeftChanged(EventArgs.Empty);
                }
            }
        }

        private bool _mirrored = false;
        private const int WS_EX_LAYOUTRTL = 0x00400000,
            WS_EX_NOINHERITLAYOUT = 0x00100000;

        protected override CreateParams CreateParams
        {
            get
            {
                var parms = base.CreateParams;
                // CreateParams is read when the window handle is created, so the mirroring styles
                // take effect at creation and are never applied in the designer.
                if (!DesignMode && Mirrored)
                {
                    parms.ExStyle |= WS_EX_LAYOUTRTL | WS_EX_NOINHERITLAYOUT;
                }
                return parms;
            }
        }
    }
}
