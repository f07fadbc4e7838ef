/*
 * Borderless, topmost popup shown at the bottom right of the primary screen's working area.
 * ShowMessage sets the text, the colour and the three phase lengths, resets the start time and
 * starts the designer's 50 ms timer. Each tick sets Opacity from the time since the start, and the
 * last tick stops the timer and hides the form so it can be reused.
 */
using LobbyCentral.Desktop_Alert.classes;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LobbyCentral.Desktop_Alert
{
    /// <summary>
    /// The toast: fades in at the bottom right of the screen, stays, fades out and hides.
    /// </summary>
    public partial class NotificationWindow : Form
    {
        // Indexed by NotificationWindowType: NORMAL, APPOINTMENT, VISITOR.
        private static readonly Color[] colours = { Color.LightSteelBlue, Color.LightGreen, Color.Khaki };
        private DateTime shownAt;
        private int delayShowing, delayStaying, delayHiding;

        public NotificationWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Showing the popup does not take focus from the window the user is working in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void ShowMessage(string title, string content, int delayShowing, int delayStaying, int delayHiding, NotificationWindowType notifyType)
        {
            this.Text = title;
            message.Text = content;
            // The enum value indexes colours, so a value outside 0 to 2 throws here.
            BackColor = colours[(int)notifyType];
            this.delayShowing = delayShowing;
            this.delayStaying = delayStaying;
            this.delayHiding = delayHiding;
            shownAt = DateTime.Now;
            Opacity = 0;
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(screen.Right - Width, screen.Bottom - Height);
            Show();
            fadeTimer.Start();
        }

        private void fadeTimer_Tick(object sender, EventArgs e)
        {
            double elapsed = (DateTime.Now - shownAt).TotalMilliseconds;
            // With 500, 3000 and 500: at 250 ms the opacity is 0.5, from 500 to 3500 ms it is 1,
            // at 3750 ms it is 0.5 again, and from 4000 ms the popup hides; a phase of 0 ms is
            // never entered, so it never divides by zero.
            if (elapsed < delayShowing)
            {
                Opacity = elapsed / delayShowing;
            }
            else if (elapsed < delayShowing + delayStaying)
            {
                Opacity = 1;
            }
            else if (elapsed < delayShowing + delayStaying + delayHiding)
            {
                Opacity = 1 - (elapsed - delayShowing - delayStaying) / delayHiding;
            }
            else
            {
                fadeTimer.Stop();
                Hide();
            }
        }
    }
}
