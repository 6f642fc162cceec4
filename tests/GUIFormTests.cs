/*
 * Exercises GUIForm end to end: each test shows a form, most open a TSP file through File > Open,
 * run a solver and then check label texts, the progress bar or the PNG bytes of the city picture.
 * A click that opens a modal dialog blocks until the dialog closes, so Answer arms a timer before
 * the click and the timer's tick presses the dialog's button. Solver results are awaited by
 * running DoEvents in WaitUntil or Pump. The ACO test also reads private form fields by reflection
 * to recompute the drawn tour's length.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FENRINOR.Tests
{
    // Drives the real GUIForm through its menu, as a user would, under an X display.
    public class GUIFormTests
    {
        /// <summary>
        /// Resolved next to the test assembly, so the TSP Files folder must sit in the output
        /// directory.
        /// </summary>
        static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TSP Files", "vale9.tsp");

        static GUIForm ShowForm()
        {
            GUIForm form = new GUIForm();
            form.Show();
            // Show returns at once; one DoEvents lets pending window messages run before the test
            // reads any controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// First throws if no top menu has this exact text; a null item clicks the top entry
        /// itself, as About does.
        /// </summary>
        static void ClickMenu(Form form, string menu, string item)
        {
            ToolStripMenuItem top = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == menu);
            (item == null ? top : top.DropDownItems.OfType<ToolStripItem>().First(m => m.Text == item)).PerformClick();
        }

        static string Text(Form form, string control)
        {
            // Finds only direct children of the form by Name; a control inside a container gives
            // null here.
            return form.Controls[control].Text;
        }

        /// <summary>
        /// Depth-first search in child order: a non-matching child's descendants are searched
        /// before its later siblings, and the first match wins.
        /// </summary>
        static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child is T typed && match(typed) ? typed : Find(child, match);
                if (found != null) return found;
            }
            return null;
        }

        // Answers the next modal window (file dialog or message box): puts fileName into its
        // empty file-name box, when given, and clicks the button named button.
        static Timer Answer(string button, string fileName = null)
        {
            // A Windows Forms timer ticks through the message loop, and a modal dialog runs its
            // own loop, so ticks still fire while the click that opened the dialog blocks.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Any open form other than GUIForm counts as the dialog; with none yet, the tick
                // returns and tries again 200 ms later.
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is GUIForm));
                Button target = modal == null ? null : Find<Button>(modal, b => b.Text == button);
                if (target == null) return;
                // Stopped before the click, so later ticks cannot press a button in some other
                // window.
                timer.Stop();
                // The file-name box is the first ComboBox with empty text; if none exists, Find
                // returns null and this line throws.
                if (fileName != null) Find<ComboBox>(modal, c => c.Text == "").Text = fileName;
                target.PerformClick();
            };
            timer.Start();
            // Returned so callers dispose it once the click returns, which also stops a timer that
            // never found its dialog.
            return timer;
        }

        static void WaitUntil(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end) Application.DoEvents();
            // Checked once more after the loop, so a timeout fails the test instead of letting it
            // go on.
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Runs the message loop for a fixed time regardless of state, to let late updates arrive
        /// before checking that something changed or stayed the same.
        /// </summary>
        static void Pump(double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end) Application.DoEvents();
        }

        static byte[] Drawn(Form form)
        {
            // PNG bytes let two drawings be compared for exact equality as arrays.
            using (MemoryStream png = new MemoryStream())
            {
                ((PictureBox)form.Controls["CitiesInMap"]).Image.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        static void AssertBarFull(Form form)
        {
            ProgressBar bar = (ProgressBar)form.Controls["progressBarTSP"];
            // Full means Value equals Maximum, whatever the form set Maximum to.
            Assert.Equal(bar.Maximum, bar.Value);
        }

        static GUIForm OpenSample()
        {
            GUIForm form = ShowForm();
            // The timer must exist before the click, because the Open dialog blocks ClickMenu
            // until it is answered.
            using (Answer("Open", Sample)) ClickMenu(form, "File", "Open");
            return form;
        }

        [Fact]
        public void StartClearsDesignTimeTextsAndSolversWaitForAFile()
        {
            using (GUIForm form = ShowForm())
            {
                foreach (string label in new[] { "labelName", "labelDimension", "labelOPTLength", "labelCurrentTourLength", "labelImprovement", "labelProgress" })
                    Assert.Equal("", Text(form, label));
                // With no file loaded, neither solver shows any progress; after a second of
                // pumping the progress label is still empty.
                ClickMenu(form, "Solvers", "Greedy Algorithm");
                ClickMenu(form, "Solvers", "ACO Algorithm");
                Pump(1);
                Assert.Equal("", Text(form, "labelProgress"));
            }
        }

        [Fact]
        public void OpenShowsTheInstanceAndDrawsItsCities()
        {
            using (GUIForm form = OpenSample())
            {
                // The form writes these values with a leading space; 1160 is also the length the
                // ACO test expects to reach.
                Assert.Equal(" vale9", Text(form, "labelName"));
                Assert.Equal(" 9 cities", Text(form, "labelDimension"));
                Assert.Equal(" 1160", Text(form, "labelOPTLength"));
                AssertBarFull(form);
                byte[] drawn = Drawn(form);
                // The same instance with a leading space and doubled spaces in each node line,
                // opened while a colony runs: the colony stops and leaves nothing behind.
                string padded = Path.Combine(Path.GetTempPath(), "padded.tsp");
                // Lines starting with a digit are node lines; for example, "1 0 0" becomes " 1  0
                // 0".
                File.WriteAllLines(padded, File.ReadLines(Sample).Select(l => char.IsDigit(l[0]) ? " " + l.Replace(" ", "  ") : l));
                ClickMenu(form, "Solvers", "ACO Algorithm");
                // Waits for the colony's first report, so it is running when the second file
                // opens.
                WaitUntil(() => Text(form, "labelImprovement") != "", 30);
                using (Answer("Open", padded)) ClickMenu(form, "File", "Open");
                Pump(1);
                Assert.Equal(" 9 cities", Text(form, "labelDimension"));
                Assert.Equal("", Text(form, "labelImprovement"));
                // Matching the bytes drawn after the first open shows the padded lines gave the
                // same coordinates.
                Assert.Equal(drawn, Drawn(form));
            }
        }

        [Fact]
        public void CancelledOpenBlanksTheLabelsAndKeepsTheInstance()
        {
            using (GUIForm form = OpenSample())
            {
                ClickMenu(form, "Solvers", "Greedy Algorithm");
                // Taken after greedy finishes on the 9 cities, so the picture includes its tour.
                WaitUntil(() => Text(form, "labelImprovement") == "(t=9),0", 30);
                byte[] drawn = Drawn(form);
                using (Answer("Cancel")) ClickMenu(form, "File", "Open");
                Assert.False(form.IsDisposed);
                Assert.Equal("", Text(form, "labelName"));
                Assert.Equal("", Text(form, "labelOPTLength"));
                // Greedy still runs and draws the same picture after the cancel, so the loaded
                // cities were kept.
                ClickMenu(form, "Solvers", "Greedy Algorithm");
                WaitUntil(() => Text(form, "labelImprovement") == "(t=9),0", 30);
                Assert.Equal(drawn, Drawn(form));
            }
        }

        [Fact]
        public void GreedyFindsTheNearestNeighbourRoundTrip()
        {
            using (GUIForm form = OpenSample())
            {
                // A colony still running stops when the greedy solver starts.
                ClickMenu(form, "Solvers", "ACO Algorithm");
                WaitUntil(() => Text(form, "labelImprovement") != "", 30);
                ClickMenu(form, "Solvers", "Greedy Algorithm");
                // From city 1: 9, 6, 4, 5, 2, 8, 3, 7 and back, 1200.43 in all.
                WaitUntil(() => Text(form, "labelImprovement") == "(t=9),0", 30);
                Pump(1);
                Assert.Equal("(t=9),0", Text(form, "labelImprovement"));
                // 1200.43 is shown without decimals.
                Assert.Equal("1200", Text(form, "labelCurrentTourLength"));
                Assert.Equal("Greedy Progress", Text(form, "labelProgress"));
                AssertBarFull(form);
            }
        }

        [Fact]
        public void AcoReachesTheOptimumAndDrawsTheReportedTour()
        {
            using (GUIForm form = OpenSample())
            {
                // Keeps the lines between NODE_COORD_SECTION and EOF and drops each line's first
                // field, the city number, so city is indexed from 0; splitting assumes single
                // spaces.
                double[][] city = File.ReadLines(Sample).SkipWhile(l => l != "NODE_COORD_SECTION").Skip(1).TakeWhile(l => l != "EOF")
                    .Select(l => l.Split(' ').Skip(1).Select(double.Parse).ToArray()).ToArray();
                Func<string, object> field = name => typeof(GUIForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Func<double> drawn = () =>
                {
                    int[] path = (int[])field("Path");
                    // Sums Euclidean steps along Path; the modulo closes the loop, so on 9 cities
                    // index 8 pairs with index 0.
                    return path.Select((c, i) => Math.Sqrt(city[c].Zip(city[path[(i + 1) % path.Length]], (a, b) => (a - b) * (a - b)).Sum())).Sum();
                };
                // Each iteration reports on the form's thread while the colony waits, so the tour
                // to be drawn and the reported length can be compared there.
                int drawnOther = 0;
                // On each label change, counts a mismatch when the drawn length differs from
                // TotalLength by 1e-6 or more.
                form.Controls["labelImprovement"].TextChanged += (s, e) => drawnOther += Math.Abs(drawn() - (double)field("TotalLength")) < 1e-6 ? 0 : 1;
                ClickMenu(form, "Solvers", "ACO Algorithm");
                WaitUntil(() => Text(form, "labelImprovement").StartsWith("(t=3000)"), 600);
                Assert.Equal("1160", Text(form, "labelCurrentTourLength"));
                // Compared to 6 decimal places.
                Assert.Equal(1160, drawn(), 6);
                Assert.Equal(0, drawnOther);
                // Each iteration adds only its own deposits, so no trail is driven up to the cap.
                Assert.True(((double[,])field("TPheromone")).Cast<double>().Max() < (double)field("PheromoneMax"));
                AssertBarFull(form);
            }
        }

        [Fact]
        public void AcoGetsRoundTwoCitiesAtOnePlace()
        {
            string twins = Path.Combine(Path.GetTempPath(), "twins.tsp");
            // Cities 1 and 3 coincide and city 2 lies sqrt(30² + 40²) = 50 away, so every round
            // trip is 50 + 50 + 0 = 100.
            File.WriteAllLines(twins, new[] { "NAME : twins", "DIMENSION : 3", "NODE_COORD_SECTION", "1 0 0", "2 30 40", "3 0 0", "EOF" });
            using (GUIForm form = ShowForm())
            {
                using (Answer("Open", twins)) ClickMenu(form, "File", "Open");
                ClickMenu(form, "Solvers", "ACO Algorithm");
                WaitUntil(() => Text(form, "labelImprovement").StartsWith("(t=20)"), 60);
                Assert.Equal("100", Text(form, "labelCurrentTourLength"));
                form.Close();
            }
        }

        [Fact]
        public void AboutWelcomesTheUser()
        {
            using (GUIForm form = ShowForm())
            {
                // The click returns once the modal message box has been answered.
                using (Timer timer = Answer("OK"))
                {
                    ClickMenu(form, "About", null);
                    // Disabled here means the tick found the message box and stopped before the
                    // click returned.
                    Assert.False(timer.Enabled);
                }
            }
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            GUIForm form = ShowForm();
            ClickMenu(form, "File", "Exit");
            Application.DoEvents();
            // After one DoEvents, the form counts as gone if it is disposed or no longer among the
            // open forms.
            Assert.True(form.IsDisposed || !Application.OpenForms.Cast<Form>().Contains(form));
        }
    }
}
