/*
 * Checks that a RenneTo button takes its size from its images and shows the normal, pushed or
 * disabled image as its mouse and enabled state change. It also checks that the button raises
 * Click only while enabled and moves its drawn text down by the top padding. A nested subclass
 * calls the protected mouse handlers directly and reads pixels back from the background image the
 * button draws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MilaVel;
using Xunit;

public class RenneToTests
{
    class Button : RenneTo
    {
        public void Down() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }
        public void Up() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }
        public void Press() { OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }
        /// <summary>
        /// Reads the corner pixel, which carries the colour of the state image being shown.
        /// </summary>
        public Color Shown { get { return ((Bitmap)BackgroundImage).GetPixel(0, 0); } }
        /// <summary>
        /// Returns the first row holding a pixel unlike the corner, taken as the top edge of the
        /// drawn text.
        /// </summary>
        public int TextTop()
        {
            var bmp = (Bitmap)BackgroundImage;
            for (int y = 0; ; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (bmp.GetPixel(x, y) != bmp.GetPixel(0, 0)) return y;
        }
    }

    static Bitmap Solid(Color c)
    {
        var bmp = new Bitmap(30, 20);
        using (var g = Graphics.FromImage(bmp)) g.Clear(c);
        return bmp;
    }

    [Fact]
    public void Button_ShowsStateImagesAndClicksOnlyWhileEnabled()
    {
        var button = new Button { Text = "OK", ImagePushed = Solid(Color.Lime), ImageDisabled = Solid(Color.Blue) };
        button.ImageNormal = Solid(Color.Red);
        int clicks = 0;
        button.Click += (s, e) => clicks++;

        // The button adopts the 30 × 20 size of its images.
        Assert.Equal(new Size(30, 20), button.Size);
        Assert.Equal(Color.Red.ToArgb(), button.Shown.ToArgb());
        button.Down();
        Assert.Equal(Color.Lime.ToArgb(), button.Shown.ToArgb());
        button.Up();
        Assert.Equal(Color.Red.ToArgb(), button.Shown.ToArgb());
        button.Press();
        Assert.Equal(1, clicks);

        button.Enabled = false;
        Assert.Equal(Color.Blue.ToArgb(), button.Shown.ToArgb());
        // While disabled, a mouse down keeps the disabled image and a click raises no Click.
        button.Down();
        button.Press();
        Assert.Equal(Color.Blue.ToArgb(), button.Shown.ToArgb());
        Assert.Equal(1, clicks);

        button.Enabled = true;
        int top = button.TextTop();
        // A top padding of 4 must move the text's first row down by exactly 4 pixels once the text
        // is drawn again.
        button.Padding = new Padding(0, 4, 8, 0);
        button.Text = "OK";
        Assert.Equal(top + 4, button.TextTop());
    }
}
