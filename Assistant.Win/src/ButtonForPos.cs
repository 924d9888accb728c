/*
 * A flat-styled WinForms button whose POS-named properties pass straight through to the base
 * Button's Text, Font, ForeColor and TextImageRelation. The picture it shows is chosen from two
 * stored images by the selection flag. The ImageOpen, ImageBak and Selected setters each re-run
 * ShowImage, so these three can be set in any order and the picture follows their latest values.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Assistant.Win.Controls
{
    /// <summary>
    /// The POS-style button: MyText in MyFont and MyForeColor, ImageOpen beside it (ImageRelation),
    /// a border when IsDrawBorder; Selected shows ImageBak instead. The other settings are kept for the POS screens.
    /// Designer code brackets its settings with BeginInit/EndInit, which need no work here.
    /// </summary>
    public class ButtonForPos : Button, System.ComponentModel.ISupportInitialize
    {
        private Image _imageOpen;
        private Image _imageBak;
        private bool _selected;

        public ButtonForPos()
        {
            // Flat style lets FlatAppearance.BorderSize, which IsDrawBorder reads and writes, take
            // effect on screen. Starting the size at 1 makes IsDrawBorder true for a new button.
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 1;
        }

        public string MyText { get => Text; set => Text = value; }

        public Font MyFont { get => Font; set => Font = value; }

        public Color MyForeColor
        {
            get => ForeColor;
            // An empty Color, such as an unset designer value, is ignored, so the inherited fore
            // colour stays in place.
            set { if (!value.IsEmpty) ForeColor = value; }
        }

        public Image ImageOpen { get => _imageOpen; set { _imageOpen = value; ShowImage(); } }

        public Image ImageBak { get => _imageBak; set { _imageBak = value; ShowImage(); } }

        public bool Selected { get => _selected; set { _selected = value; ShowImage(); } }

        public TextImageRelation ImageRelation { get => TextImageRelation; set => TextImageRelation = value; }

        public bool IsDrawBorder
        {
            get => FlatAppearance.BorderSize > 0;
            // Any border size above zero reads back as true. Setting true stores exactly 1, and
            // setting false stores 0.
            set => FlatAppearance.BorderSize = value ? 1 : 0;
        }

        public Font DownFont { get; set; }
        public Font UpFont { get; set; }
        public int ImageTextSpacing { get; set; }
        public bool IsBorderShow { get; set; }
        public bool IsBorderSplit { get; set; }
        public bool IsDirection { get; set; }
        public bool IsGrass { get; set; }
        public bool IsLocked { get; set; }
        public bool IsShowNum { get; set; }
        public bool IsShowPrint { get; set; }
        public bool IsShowStr { get; set; }
        public bool IsSumTable { get; set; }
        public bool MyUpTextPos { get; set; }
        public string NumValue { get; set; }
        public string StrValue { get; set; }
        public string TableText { get; set; }
        public Color SplitColor { get; set; }
        public object Tag1 { get; set; }

        private void ShowImage()
        {
            // Example: Selected true with no ImageBak still shows ImageOpen. Selected false shows
            // ImageOpen even when ImageBak is set.
            Image = _selected && _imageBak != null ? _imageBak : _imageOpen;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
