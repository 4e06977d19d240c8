/*
 * Tests drive the calculator on one STA thread owned by Ui, which runs each test body there and
 * rethrows its failure on the xUnit thread. Each body first calls Start.Once, which on its first
 * call launches the program through main.Main. It also records in Start's fields what the intro
 * and main forms showed, for the first test to assert. Other tests click picture-box buttons or
 * send keys by invoking Control's protected On... methods, then read main.cal.Disp.disp_val or
 * paint the display into a bitmap and compare glyphs. The calculator main.S is shared, so most
 * tests begin with Clear.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using PureComponents.NicePanel;
using Xunit;

namespace Cal9.Tests
{
	// Every test runs on one STA thread, the program's own, after main.Main has started the program once.
	internal static class Ui
	{
		private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

		static Ui()
		{
			Thread thread = new Thread(() =>
			{
				foreach (Action action in queue.GetConsumingEnumerable())
					action();
			});
			// WinForms expects a single-threaded apartment, and as a background thread it does not
			// keep the test process alive.
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Blocks the caller until the queued body ends, then rethrows any exception with its
		/// original stack trace. Started is set before startup runs, so a failed startup fails this
		/// test and is not retried.
		/// </summary>
		public static void Run(Action action)
		{
			Exception error = null;
			ManualResetEventSlim done = new ManualResetEventSlim();
			queue.Add(() =>
			{
				try
				{
					Start.Once();
					action();
				}
				catch (Exception e)
				{
					error = e;
				}
				done.Set();
			});
			done.Wait();
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		public static void Raise(Control control, string method, EventArgs e)
		{
			// Finds Control's non-public method whose one parameter is exactly e's runtime type,
			// so OnClick needs a plain EventArgs and OnMouseDown a MouseEventArgs; a mismatch
			// gives null and a NullReferenceException. Invoke dispatches virtually, so overrides
			// such as NicePanel's run.
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		public static MouseEventArgs Mouse(int x, int y)
		{
			return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		// Runs opens while a timer waits for a form of type T to show, then hands it to check.
		public static void WhileShown<T>(Action opens, Action<T> check) where T : Form
		{
			// A WinForms timer ticks on this thread only while a message loop runs, so opens must
			// pump messages, as a dialog or the running program does, for check to be called.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			int ticks = 0;
			timer.Interval = 100;
			timer.Tick += (sender, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				// Ticks come every 100 ms. With no visible form, ticks 1 to 99 return, and the
				// hundredth, about 10 seconds in, stops the timer without calling check; closing
				// the visible modal forms then lets a dialog shown inside opens return.
				if (form == null && ++ticks < 100)
					return;
				timer.Stop();
				if (form != null)
					check(form);
				foreach (Form open in Application.OpenForms.OfType<Form>().Where(f => f.Visible && f.Modal).ToList())
					open.Close();
			};
			timer.Start();
			opens();
			timer.Dispose();
		}

		// The panel's close box, at the right of its header.
		public static void CloseBox(NicePanel panel)
		{
			// In this build's NicePanel a 24-pixel header puts the close box at x Width-24 to
			// Width-7, y 3 to 20, and a 16-pixel one at Width-16 to Width-7, y 3 to 12, so
			// (Width-12, 10) hits either.
			Raise(panel, "OnMouseUp", Mouse(panel.Width - 12, 10));
		}
	}

	internal static class Start
	{
		public static bool Started;
		public static string[] IntroTexts;
		public static bool IntroClosedByBox;
		public static bool CalculatorShown;
		public static Size Background;
		public static string[] Faceless;
		public static Point Dragged;
		public static FormWindowState Minimized;

		public static void Once()
		{
			if (Started)
				return;
			Started = true;
			// Face and Glyph load images by relative paths, so the current directory is set to the
			// test output folder first.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			Ui.WhileShown<FormIntro>(Launch, intro =>
			{
				NicePanel panel = (NicePanel)intro.Controls[0];
				IntroTexts = new string[] { panel.HeaderText, panel.FooterText }.Concat(panel.Controls.OfType<Label>().Select(l => l.Text)).ToArray();
				Ui.CloseBox(panel);
				IntroClosedByBox = !intro.Visible;
			});
		}

		private static void Launch()
		{
			// Main is looked up as a non-public static method and invoked with no arguments;
			// Launch returns only when Main does.
			Ui.WhileShown<FormMainSmall>(() => typeof(main).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null), calculator =>
			{
				CalculatorShown = true;
				NicePanel panel = (NicePanel)calculator.Controls["display_m"];
				Background = panel.ContainerImage.Image.Size;
				Faceless = panel.Controls.OfType<PictureBox>().Where(b => b.Image == null).Select(b => b.Name).ToArray();
				Point before = calculator.Location;
				// The panel reads Control.MousePosition, so the cursor is placed before each
				// event. Down at before+(100,100) stores offset (100,100), and moving to
				// before+(130,110) puts the form at before+(30,10), the Dragged value the first
				// test expects. The down point must miss both header boxes or no drag starts.
				Cursor.Position = new Point(before.X + 100, before.Y + 100);
				Ui.Raise(panel, "OnMouseDown", Ui.Mouse(100, 100));
				Cursor.Position = new Point(before.X + 130, before.Y + 110);
				Ui.Raise(panel, "OnMouseMove", Ui.Mouse(130, 110));
				Ui.Raise(panel, "OnMouseUp", Ui.Mouse(130, 110));
				Dragged = new Point(calculator.Left - before.X, calculator.Top - before.Y);
				// With no window manager on the display, a shown form stays as it is: ask one that is not shown yet.
				using (FormMainSmall other = new FormMainSmall())
				{
					Control minimizing = other.Controls["display_m"];
					// For a 24-pixel header the minimize box spans x Width-45 to Width-28 and y 3
					// to 20, so (Width-40, 10) hits it.
					Ui.Raise(minimizing, "OnMouseUp", Ui.Mouse(minimizing.Width - 40, 10));
					Minimized = other.WindowState;
				}
				Ui.Field<MenuItem>(calculator, "mnuExit").PerformClick();
			});
		}
	}

	public class CalculatorTests
	{
		/// <summary>
		/// Maps the words Press knows to button fields of main.S. Any other word is read as digits,
		/// one B-field per character, so "1234" clicks B1 to B4 while "00" clicks the single B00.
		/// </summary>
		private static readonly Dictionary<string, string> buttons = new Dictionary<string, string>
		{
			{ "00", "B00" }, { ".", "Bpoint" }, { "+", "Bplus" }, { "-", "Bminus" }, { "x", "Bmultiply" }, { "/", "Bdivide" },
			{ "=", "Bequal" }, { "%", "Bpercent" }, { "sqrt", "Bsqrt" }, { "x2", "Bpower2" }, { "1/x", "Bdiv1x" },
			{ "+/-", "Binvert" }, { "bs", "Bbacksp" }, { "c", "Bc" }, { "ce", "Bce" }, { "mc", "Bmc" }, { "mr", "Bmr" },
			{ "m+", "Bmplus" }, { "m-", "Bmminus" }, { "up", "Bup" }, { "5/4", "B54" }, { "dn", "Bdn" }
		};

		private static PictureBox Button(string name)
		{
			return Ui.Field<PictureBox>(main.S, name);
		}

		// Clicks the buttons that the words name: digits one by one, the rest by their labels.
		private static string Press(string keys)
		{
			foreach (string key in keys.Split(' '))
			{
				if (buttons.ContainsKey(key))
					Ui.Raise(Button(buttons[key]), "OnClick", EventArgs.Empty);
				else
					foreach (char digit in key)
						Ui.Raise(Button("B" + digit), "OnClick", EventArgs.Empty);
			}
			return main.cal.Disp.disp_val;
		}

		// As a user clears it: C, MC, floating decimals (F) and 5/4 rounding.
		private static void Clear()
		{
			Press("c mc");
			// Clear empties memory, so no test sees another's M mark, and restores the decimal and
			// rounding settings that Rounding_Rules changes.
			Ui.Raise(main.S.Badd2, "OnMouseDown", Ui.Mouse(15, 10));
			Press("5/4");
		}

		private static bool Same(Image shown, Image face)
		{
			Bitmap a = new Bitmap(shown);
			Bitmap b = new Bitmap(face);
			if (a.Size != b.Size)
				return false;
			for (int x = 0; x < a.Width; x++)
				for (int y = 0; y < a.Height; y++)
					if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb())
						return false;
			return true;
		}

		private static Image Face(string file)
		{
			return Image.FromFile("skin/standard/S/" + file + ".jpg");
		}

		private static Bitmap Lcd()
		{
			Panel panel = (Panel)main.S.Controls["display_m"].Controls["display_panel"];
			// OnPaint is invoked straight into a 229×49 bitmap, so this works while main.S is
			// hidden; only what the panel itself paints is captured.
			Bitmap lcd = new Bitmap(229, 49);
			using (Graphics g = Graphics.FromImage(lcd))
				Ui.Raise(panel, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 229, 49)));
			return lcd;
		}

		private static bool Glyph(Bitmap lcd, string gif, int x, int y)
		{
			Bitmap glyph = new Bitmap(Image.FromFile("digit/" + gif + ".gif"));
			return Same(lcd.Clone(new Rectangle(x, y, glyph.Width, glyph.Height), lcd.PixelFormat), glyph);
		}

		private static int Column(int position)
		{
			// Display positions are 17 pixels apart from x 21: position 11, the rightmost checked,
			// starts at 208, and position 5 at 106.
			return 21 + position * 17;
		}

		[Fact]
		public void Start_ShowsIntroThenCalculator_AndItsPanelsCloseMinimizeAndDrag()
		{
			Ui.Run(() =>
			{
				Assert.Equal("Introduction to 9CalFree", Start.IntroTexts[0]);
				Assert.Equal("zalraLia Co.,Ltd. ", Start.IntroTexts[1]);
				Assert.Contains("Welcome beloved user,", Start.IntroTexts);
				Assert.Equal(5, Start.IntroTexts.Length);
				Assert.True(Start.IntroClosedByBox);
				Assert.True(Start.CalculatorShown);
				Assert.Equal(new Size(237, 350), Start.Background);
				Assert.Empty(Start.Faceless);
				Assert.Equal(new Point(30, 10), Start.Dragged);
				Assert.Equal(FormWindowState.Minimized, Start.Minimized);
				Assert.False(main.S.Visible);
				Assert.NotEqual("12345678912345678949875648793214", Ui.Field<Label>(main.S, "quote_l1").Text);
				Assert.Contains("Paper Tape is not available", Ui.Field<RichTextBox>(main.S, "paper_tape").Text);
			});
		}

		[Fact]
		public void NumberEntry_ShowsDigitsRightAlignedWithPointMinusAndSeparators()
		{
			Ui.Run(() =>
			{
				Clear();
				// The second point is ignored. The glyphs then show -1234.5 right-aligned: 5 at
				// position 11, 4 at 10 with the point 13 pixels after it, 1 at 7 with dh after it,
				// minus at 6 and dbg at 5.
				Assert.Equal("1234.5", Press("1234 . . 5"));
				Assert.Equal("-1234.5", Press("+/-"));
				Bitmap lcd = Lcd();
				Assert.True(Glyph(lcd, "d5", Column(11), 10));
				Assert.True(Glyph(lcd, "d4", Column(10), 10));
				Assert.True(Glyph(lcd, "d1", Column(7), 10));
				Assert.True(Glyph(lcd, "ddot", Column(10) + 13, 10));
				Assert.True(Glyph(lcd, "dh", Column(7) + 13, 10));
				Assert.True(Glyph(lcd, "dminus", Column(6), 10));
				Assert.True(Glyph(lcd, "dbg", Column(5), 10));
			});
		}

		[Fact]
		public void Arithmetic_ChainsOperators()
		{
			Ui.Run(() =>
			{
				Clear();
				// Operators act in turn, not by precedence: 12 + 7 gives 19, then x 2 gives 38.
				Assert.Equal("38", Press("12 + 7 x 2 ="));
				Press("c 5 +/- / 0 =");
				Assert.True(Glyph(Lcd(), "de", Column(11), 10));
			});
		}

		[Fact]
		public void Functions_OneOverXShowsItsResult()
		{
			Ui.Run(() =>
			{
				Clear();
				Assert.Equal("0.25", Press("4 1/x"));
			});
		}

		[Fact]
		public void Clear_CeClearsTheEntry_CClearsAll()
		{
			Ui.Run(() =>
			{
				Clear();
				// CE drops only the 3, so 12 + 4 = gives 16; C also drops the pending +, so 7 =
				// gives 7.
				Assert.Equal("0", Press("12 + 3 ce"));
				Assert.Equal("16", Press("4 ="));
				Assert.Equal("0", Press("+ 5 c"));
				Assert.Equal("7", Press("7 ="));
			});
		}

		[Fact]
		public void Memory_AddsTakesRecallsAndClears_WithTheMMark()
		{
			Ui.Run(() =>
			{
				Clear();
				Press("5 m+ c 2 m- c");
				Assert.True(Glyph(Lcd(), "m", 4, 10));
				Assert.Equal("3", Press("mr"));
				Press("mc");
				Assert.False(Glyph(Lcd(), "m", 4, 10));
			});
		}

		[Fact]
		public void Rounding_ChosenButtonStaysPressed_AndDecimalsShapeTheResult()
		{
			Ui.Run(() =>
			{
				Clear();
				// Two decimals are chosen at x 32, and Bdn is pressed with the mouse and clicked,
				// so its face stays pressed and 2 / 3 = 0.666… rounds down to 0.66.
				Ui.Raise(main.S.Badd2, "OnMouseDown", Ui.Mouse(32, 10));
				Ui.Raise(main.S.Bdn, "OnMouseDown", Ui.Mouse(5, 5));
				Ui.Raise(main.S.Bdn, "OnMouseUp", Ui.Mouse(5, 5));
				Press("dn");
				Assert.True(Same(main.S.Badd2.Image, Face("BAdd2_n")));
				Assert.True(Same(main.S.Bdn.Image, Face("Bdn_p")));
				Assert.True(Same(main.S.B54.Image, Face("B54_n")));
				Assert.Equal("0.66", Press("2 / 3 ="));
			});
		}

		[Fact]
		public void Keyboard_EnterCalculates()
		{
			Ui.Run(() =>
			{
				Clear();
				foreach (Keys key in new Keys[] { Keys.D1, Keys.D2, Keys.Add, Keys.D3, Keys.Enter })
					Ui.Raise(main.S, "OnKeyDown", new KeyEventArgs(key));
				Assert.Equal("15", main.cal.Disp.disp_val);
			});
		}

		[Theory]
		[InlineData("B7")]
		[InlineData("Bminus")]
		[InlineData("Bmminus")]
		public void ButtonFeedback_MouseDownShowsPressedFace_MouseUpNormalFace(string name)
		{
			Ui.Run(() =>
			{
				PictureBox button = Button(name);
				Ui.Raise(button, "OnMouseDown", Ui.Mouse(5, 5));
				Assert.True(Same(button.Image, Face(name + "_p")));
				Ui.Raise(button, "OnMouseUp", Ui.Mouse(5, 5));
				Assert.True(Same(button.Image, Face(name + "_n")));
			});
		}

		[Fact]
		public void FileMenu_HelpAndAboutOpen_FreeVersionItemsGreyed_ExitCloses()
		{
			Ui.Run(() =>
			{
				Assert.False(Ui.Field<MenuItem>(main.S, "mnuRegister").Enabled);
				Assert.False(Ui.Field<MenuItem>(main.S, "mnuPaperTape").Enabled);
				Assert.False(Ui.Field<MenuItem>(main.S, "mnuButtonLay").Enabled);
				string help = null;
				bool helpClosed = false;
				Ui.WhileShown<FormHelp>(() => Ui.Field<MenuItem>(main.S, "mnuHelp").PerformClick(), form =>
				{
					NicePanel panel = (NicePanel)form.Controls[0];
					help = panel.HeaderText + panel.Controls.OfType<Label>().Single().Text;
					Ui.CloseBox(panel);
					helpClosed = !form.Visible;
				});
				Assert.StartsWith("Help", help);
				Assert.Contains("Page Down M-", help);
				Assert.True(helpClosed);
				string about = null;
				Ui.WhileShown<FormIntro>(() => Ui.Field<MenuItem>(main.S, "mnuAbout").PerformClick(), form => about = form.Text);
				Assert.Equal("FormAbout", about);
			});
		}

		/// <summary>
		/// A second operator replaces the first (9 - 4 = 5), and a repeated = repeats + 3. 1/100000
		/// shows as 0.00001, not in exponent form, and after 1/x of 0 the digit 5 leaves 0 shown.
		/// </summary>
		[Theory]
		[InlineData("9 + - 4 =", "5")]
		[InlineData("2 + 3 = =", "8")]
		[InlineData("7 / 2 =", "3.5")]
		[InlineData(". 5", "0.5")]
		[InlineData("3 1/x", "0.33333333333")]
		[InlineData("9 sqrt", "3")]
		[InlineData("3 x2", "9")]
		[InlineData("5 +/-", "-5")]
		[InlineData("123 bs", "12")]
		[InlineData("5 bs", "0")]
		[InlineData("200 x 10 %", "20")]
		[InlineData("1 / 100000 =", "0.00001")]
		[InlineData("0 1/x 5", "0")]
		public void Rules_OperatorsPointAndFunctions(string keys, string shown)
		{
			Ui.Run(() =>
			{
				Clear();
				Assert.Equal(shown, Press(keys));
			});
		}

		/// <summary>
		/// decimals is the x pressed on Badd2: in the data, 15 gives floating results, 24 four
		/// decimals, 32 two, 40 one, 48 none, and 57 reads the last two digits entered as decimals.
		/// So at two decimals 1/81 = 0.0123… gives 0.02 rounded up and 0.01 half up, 21/10 rounds
		/// up to "3." at none, and 1234 with 57 shows 12.34.
		/// </summary>
		[Theory]
		[InlineData(32, "up", "1 / 81 =", "0.02")]
		[InlineData(32, "5/4", "1 / 81 =", "0.01")]
		[InlineData(32, "5/4", "2 / 3 =", "0.67")]
		[InlineData(24, "up", "1 / 81 =", "0.0124")]
		[InlineData(15, "up", "1 / 81 =", "0.01234567901")]
		[InlineData(57, "5/4", "1234 =", "12.34")]
		[InlineData(48, "up", "21 / 10 =", "3.")]
		[InlineData(40, "5/4", "246 +/- / 100 =", "-2.5")]
		public void Rounding_Rules(int decimals, string round, string keys, string shown)
		{
			Ui.Run(() =>
			{
				Clear();
				Ui.Raise(main.S.Badd2, "OnMouseDown", Ui.Mouse(decimals, 10));
				Press(round);
				Assert.Equal(shown, Press(keys));
				Clear();
			});
		}

		[Theory]
		[InlineData(Keys.Up, "9")]
		[InlineData(Keys.Down, "1.73205080756")]
		[InlineData(Keys.Left, "0.33333333333")]
		[InlineData(Keys.Right, "-3")]
		[InlineData(Keys.Back, "0")]
		[InlineData(Keys.Space, "300")]
		[InlineData(Keys.Decimal, "3.")]
		[InlineData(Keys.Delete, "0")]
		[InlineData(Keys.Insert, "0")]
		public void Keyboard_KeysReachTheirButtons(Keys key, string shown)
		{
			Ui.Run(() =>
			{
				Clear();
				// NumPad3 enters 3 first, so Up squares it to 9, Down takes its root, Left gives
				// 1/3, Right negates, Back erases the only digit, Space appends 00, Decimal adds a
				// point, and Delete and Insert clear.
				Ui.Raise(main.S, "OnKeyDown", new KeyEventArgs(Keys.NumPad3));
				Ui.Raise(main.S, "OnKeyDown", new KeyEventArgs(key));
				Assert.Equal(shown, main.cal.Disp.disp_val);
			});
		}

		[Fact]
		public void Keyboard_MemoryKeys()
		{
			Ui.Run(() =>
			{
				Clear();
				// 4, M+ twice (memory 8), C, 1, M- (memory 7), C, then MR shows 7; Clear, mapped
				// to MC, empties the memory.
				foreach (Keys key in new Keys[] { Keys.D4, Keys.PageUp, Keys.PageUp, Keys.Delete, Keys.D1, Keys.PageDown, Keys.Delete, Keys.Home })
					Ui.Raise(main.S, "OnKeyDown", new KeyEventArgs(key));
				Assert.Equal("7", main.cal.Disp.disp_val);
				Ui.Raise(main.S, "OnKeyDown", new KeyEventArgs(Keys.Clear));
				Assert.Equal(0, main.cal.Mem.real_val);
			});
		}
	}
}
