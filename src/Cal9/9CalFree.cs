/*
 * Builds the calculator's startup state and window. Main loads two skin images per button from
 * disk into memory streams held on the static form S. It puts the first set on the buttons and the
 * background on the display. It then shows an intro dialog and finally S, both modally. The static
 * fields S, cal and sound live on the type, so they exist before Main runs. Any code that can see
 * this class can reach them.
 */
using System;
using System.Windows.Forms;
using calculation;

namespace Cal9
{
    /// <summary>
    /// A Form subclass that is used here only as a holder for static state and the entry point. The
    /// instance created in Main is never shown.
    /// </summary>
    public class main: Form
    {
        /// <summary>
        /// Created during type initialization, before Main runs, so the button controls already
        /// exist when Main assigns their images.
        /// </summary>
        public static FormMainSmall S = new FormMainSmall();
        /// <summary>
        /// Main replaces this field-initialized instance with a new one before any form is shown.
        /// </summary>
        public static calculate cal=  new calculate();
        /// <summary>
        /// A single shared instance whose memsound path is set in Main. Playback goes through the
        /// static sound.Play.
        /// </summary>
        public static displayer.sound sound = new displayer.sound();
        public static string dd;
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, for example for modal
        /// dialogs and COM-based controls.
        /// </summary>
        [STAThread]
        static void Main()
        {
            main mS = new main();
            
            cal = new calculate();
            displayer.zipload p = new displayer.zipload();
            // A relative path, so it resolves against the process's current directory, not the
            // executable's folder.
            sound.memsound= "sound/Bip-Partners-59.wav";
            // Button names in the same order as the image assignments below. The list is local to
            // Main.
            string[] buttonList=
            {
                "B0",
                "B00",
                "B1",
                "B2",
                "B3",
                "B4",
                "B5",
                "B6",
                "B7",
                "B8",
                "B9",
                "Bpercent",
                "Bmc",
                "Bmr",
                "Bmplus",
                "Bmminus",
                "Bc",
                "Bce",
                "Bplus",
                "Bminus",
                "Bmultiply",
                "Bdivide",
                "Bequal",
                "Bpoint",
                "Bsqrt",
                "Binvert",
                "Bpower2",
                "Bdiv1x",
                "Bbacksp",
                "Bup",
                "B54",
                "Bdn",
                "Badd2" };

            // Each read_zip call ignores its first argument and opens "skin\" plus the inner path,
            // for example skin\standard\S\B0_n.jpg relative to the current directory. A missing
            // file makes File.OpenRead throw, which ends startup before any window appears.
            S.B0_n = p.read_zip("skin/standard.zip", @"standard\S\B0_n.jpg");
            S.B0_p = p.read_zip("skin/standard.zip", @"standard\S\B0_p.jpg");
            // Every button gets an _n and a _p stream. Both are kept on S, so other code can swap
            // them later without reading the disk again.
            S.B00_n = p.read_zip("skin/standard.zip", @"standard\S\B00_n.jpg");
            S.B00_p = p.read_zip("skin/standard.zip", @"standard\S\B00_p.jpg");
            S.B1_n = p.read_zip("skin/standard.zip", @"standard\S\B1_n.jpg");
            S.B1_p = p.read_zip("skin/standard.zip", @"standard\S\B1_p.jpg");
            S.B2_n = p.read_zip("skin/standard.zip", @"standard\S\B2_n.jpg");
            S.B2_p = p.read_zip("skin/standard.zip", @"standard\S\B2_p.jpg");
            S.B3_n = p.read_zip("skin/standard.zip", @"standard\S\B3_n.jpg");
            S.B3_p = p.read_zip("skin/standard.zip", @"standard\S\B3_p.jpg");
            S.B4_n = p.read_zip("skin/standard.zip", @"standard\S\B4_n.jpg");
            S.B4_p = p.read_zip("skin/standard.zip", @"standard\S\B4_p.jpg");
            S.B5_n = p.read_zip("skin/standard.zip", @"standard\S\B5_n.jpg");
            S.B5_p = p.read_zip("skin/standard.zip", @"standard\S\B5_p.jpg");
            S.B6_n = p.read_zip("skin/standard.zip", @"standard\S\B6_n.jpg");
            S.B6_p = p.read_zip("skin/standard.zip", @"standard\S\B6_p.jpg");
            S.B7_n = p.read_zip("skin/standard.zip", @"standard\S\B7_n.jpg");
            S.B7_p = p.read_zip("skin/standard.zip", @"standard\S\B7_p.jpg");
            S.B8_n = p.read_zip("skin/standard.zip", @"standard\S\B8_n.jpg");
            S.B8_p = p.read_zip("skin/standard.zip", @"standard\S\B8_p.jpg");
            S.B9_n = p.read_zip("skin/standard.zip", @"standard\S\B9_n.jpg");
            S.B9_p = p.read_zip("skin/standard.zip", @"standard\S\B9_p.jpg");
            S.Bpercent_n = p.read_zip("skin/standard.zip", @"standard\S\Bpercent_n.jpg");
            S.Bpercent_p = p.read_zip("skin/standard.zip", @"standard\S\Bpercent_p.jpg");
            S.Bmc_n = p.read_zip("skin/standard.zip", @"standard\S\Bmc_n.jpg");
            S.Bmc_p = p.read_zip("skin/standard.zip", @"standard\S\Bmc_p.jpg");
            S.Bmr_n = p.read_zip("skin/standard.zip", @"standard\S\Bmr_n.jpg");
            S.Bmr_p = p.read_zip("skin/standard.zip", @"standard\S\Bmr_p.jpg");
            S.Bmplus_n = p.read_zip("skin/standard.zip", @"standard\S\Bmplus_n.jpg");
            S.Bmplus_p = p.read_zip("skin/standard.zip", @"standard\S\Bmplus_p.jpg");
            S.Bmminus_n = p.read_zip("skin/standard.zip", @"standard\S\Bmminus_n.jpg");
            S.Bmminus_p = p.read_zip("skin/standard.zip", @"standard\S\Bmminus_p.jpg");
            S.Bc_n = p.read_zip("skin/standard.zip", @"standard\S\Bc_n.jpg");
            S.Bc_p = p.read_zip("skin/standard.zip", @"standard\S\Bc_p.jpg");
            S.Bce_n = p.read_zip("skin/standard.zip", @"standard\S\Bce_n.jpg");
            S.Bce_p = p.read_zip("skin/standard.zip", @"standard\S\Bce_p.jpg");
            S.Bplus_n = p.read_zip("skin/standard.zip", @"standard\S\Bplus_n.jpg");
            S.Bplus_p = p.read_zip("skin/standard.zip", @"standard\S\Bplus_p.jpg");
            S.Bminus_n = p.read_zip("skin/standard.zip", @"standard\S\Bminus_n.jpg");
            S.Bminus_p = p.read_zip("skin/standard.zip", @"standard\S\Bminus_p.jpg");
            S.Bmultiply_n = p.read_zip("skin/standard.zip", @"standard\S\Bmultiply_n.jpg");
            S.Bmultiply_p = p.read_zip("skin/standard.zip", @"standard\S\Bmultiply_p.jpg");
            S.Bdivide_n = p.read_zip("skin/standard.zip", @"standard\S\Bdivide_n.jpg");
            S.Bdivide_p = p.read_zip("skin/standard.zip", @"standard\S\Bdivide_p.jpg");
            S.Bequal_n = p.read_zip("skin/standard.zip", @"standard\S\Bequal_n.jpg");
            S.Bequal_p = p.read_zip("skin/standard.zip", @"standard\S\Bequal_p.jpg");
            S.Bpoint_n = p.read_zip("skin/standard.zip", @"standard\S\Bpoint_n.jpg");
            S.Bpoint_p = p.read_zip("skin/standard.zip", @"standard\S\Bpoint_p.jpg");
            S.Bsqrt_n = p.read_zip("skin/standard.zip", @"standard\S\Bsqrt_n.jpg");
            S.Bsqrt_p = p.read_zip("skin/standard.zip", @"standard\S\Bsqrt_p.jpg");
            S.Binvert_n = p.read_zip("skin/standard.zip", @"standard\S\Binvert_n.jpg");
            S.Binvert_p = p.read_zip("skin/standard.zip", @"standard\S\Binvert_p.jpg");
            S.Bpower2_n = p.read_zip("skin/standard.zip", @"standard\S\Bpower2_n.jpg");
            S.Bpower2_p = p.read_zip("skin/standard.zip", @"standard\S\Bpower2_p.jpg");
            S.Bdiv1x_n = p.read_zip("skin/standard.zip", @"standard\S\Bdiv1x_n.jpg");
            S.Bdiv1x_p = p.read_zip("skin/standard.zip", @"standard\S\Bdiv1x_p.jpg");
            S.Bbacksp_n = p.read_zip("skin/standard.zip", @"standard\S\Bbacksp_n.jpg");
            S.Bbacksp_p = p.read_zip("skin/standard.zip", @"standard\S\Bbacksp_p.jpg");
            S.Bup_n = p.read_zip("skin/standard.zip", @"standard\S\Bup_n.jpg");
            S.Bup_p = p.read_zip("skin/standard.zip", @"standard\S\Bup_p.jpg");
            S.B54_n = p.read_zip("skin/standard.zip", @"standard\S\B54_n.jpg");
            S.B54_p = p.read_zip("skin/standard.zip", @"standard\S\B54_p.jpg");
            S.Bdn_n = p.read_zip("skin/standard.zip", @"standard\S\Bdn_n.jpg");
            S.Bdn_p = p.read_zip("skin/standard.zip", @"standard\S\Bdn_p.jpg");
            // Six Badd variants are loaded with only an _n image each. Of these, only Baddf_n is
            // put on a button below.
            S.Baddf_n = p.read_zip("skin/standard.zip", @"standard\S\BAddf_n.jpg");
            S.Badd4_n = p.read_zip("skin/standard.zip", @"standard\S\BAdd4_n.jpg");
            S.Badd2_n = p.read_zip("skin/standard.zip", @"standard\S\BAdd2_n.jpg");
            S.Badd1_n = p.read_zip("skin/standard.zip", @"standard\S\BAdd1_n.jpg");
            S.Badd0_n = p.read_zip("skin/standard.zip", @"standard\S\BAdd0_n.jpg");
            S.Badda_n = p.read_zip("skin/standard.zip", @"standard\S\BAdda_n.jpg");
            // The background image for the display, assigned after all the buttons.
            S.bg_skin = p.read_zip("skin/standard.zip", @"standard\S\bg_skin.jpg");

            // Passing false turns off embedded colour management. GDI+ reads the stream lazily, so
            // each MemoryStream must stay open for as long as its Image is in use. This is why the
            // streams are kept in fields on S rather than disposed here.
            S.B0.Image = System.Drawing.Image.FromStream(S.B0_n,false);
            S.B00.Image = System.Drawing.Image.FromStream(S.B00_n, false);
            S.B1.Image = System.Drawing.Image.FromStream(S.B1_n, false);
            S.B2.Image = System.Drawing.Image.FromStream(S.B2_n, false);
            S.B3.Image = System.Drawing.Image.FromStream(S.B3_n, false);
            S.B4.Image = System.Drawing.Image.FromStream(S.B4_n, false);
            S.B5.Image = System.Drawing.Image.FromStream(S.B5_n, false);
            S.B6.Image = System.Drawing.Image.FromStream(S.B6_n, false);
            S.B7.Image = System.Drawing.Image.FromStream(S.B7_n, false);
            S.B8.Image = System.Drawing.Image.FromStream(S.B8_n, false);
            S.B9.Image = System.Drawing.Image.FromStream(S.B9_n, false);
            S.Bpercent.Image = System.Drawing.Image.FromStream(S.Bpercent_n, false);
            S.Bmc.Image = System.Drawing.Image.FromStream(S.Bmc_n, false);
            S.Bmr.Image = System.Drawing.Image.FromStream(S.Bmr_n, false);
            S.Bmplus.Image = System.Drawing.Image.FromStream(S.Bmplus_n, false);
            S.Bmminus.Image = System.Drawing.Image.FromStream(S.Bmminus_n, false);
            S.Bc.Image = System.Drawing.Image.FromStream(S.Bc_n, false);
            S.Bce.Image = System.Drawing.Image.FromStream(S.Bce_n, false);
            S.Bplus.Image = System.Drawing.Image.FromStream(S.Bplus_n, false);
            S.Bminus.Image = System.Drawing.Image.FromStream(S.Bminus_n, false);
            S.Bmultiply.Image = System.Drawing.Image.FromStream(S.Bmultiply_n, false);
            S.Bdivide.Image = System.Drawing.Image.FromStream(S.Bdivide_n, false);
            S.Bequal.Image = System.Drawing.Image.FromStream(S.Bequal_n, false);
            S.Bpoint.Image = System.Drawing.Image.FromStream(S.Bpoint_n, false);
            S.Bsqrt.Image = System.Drawing.Image.FromStream(S.Bsqrt_n, false);
            S.Binvert.Image = System.Drawing.Image.FromStream(S.Binvert_n, false);
            S.Bpower2.Image = System.Drawing.Image.FromStream(S.Bpower2_n, false);
            S.Bdiv1x.Image = System.Drawing.Image.FromStream(S.Bdiv1x_n, false);
            S.Bbacksp.Image = System.Drawing.Image.FromStream(S.Bbacksp_n, false);
            S.Bup.Image = System.Drawing.Image.FromStream(S.Bup_n, false);
            // Unlike every other button, B54 starts with its _p image.
            S.B54.Image = System.Drawing.Image.FromStream(S.B54_p, false);
            S.Bdn.Image = System.Drawing.Image.FromStream(S.Bdn_n, false);
            // The Badd2 button shows the Baddf_n image, not an image named after itself.
            S.Badd2.Image = System.Drawing.Image.FromStream(S.Baddf_n, false);

            // Sets the image on the ContainerImage control inside display_m, not on display_m
            // itself.
            S.display_m.ContainerImage.Image = System.Drawing.Image.FromStream(S.bg_skin, false);

            // ShowDialog blocks until the intro is closed. It does not dispose a modal form, so
            // Dispose is called explicitly before the main dialog opens.
            FormIntro fintro = new FormIntro();
            fintro.ShowDialog();
            fintro.Dispose();
            // Runs S's modal message loop in place of Application.Run. When S closes, Main returns
            // and the process exits.
            S.ShowDialog();
        }
    }
}
