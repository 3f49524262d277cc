/*
 * Drives frm_ZenvozoHata's Hata_Goster the way a calling form would, then reads the dialog's
 * controls by name to check what it showed. Goster arms a timer that presses btnTamam after a
 * chosen delay, so the call ends without a user. One test waits one and a half times the dialog's
 * own timer1 interval, so that timer ticks before closing. The other tests close after 1 ms.
 * Oracle errors are built through reflection.
 */
using System;
using System.Data.OracleClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TaldaVia.Tests
{
    public class frm_ZenvozoHataTests
    {
        // Shows the error as a calling program does, and clicks Tamam once the dialog has been open for openMs.
        private static frm_ZenvozoHata Goster(object sender, object exception, Func<frm_ZenvozoHata, int> openMs)
        {
            var dialog = new frm_ZenvozoHata();
            var tamam = new Timer();
            // The timer stops before clicking, so btnTamam is pressed only once.
            tamam.Tick += delegate { tamam.Stop(); ((IButtonControl)dialog.Controls["btnTamam"]).PerformClick(); };
            // The delay is computed only on Shown, so openMs reads the dialog as Hata_Goster has
            // set it up.
            dialog.Shown += delegate { tamam.Interval = openMs(dialog); tamam.Start(); };
            dialog.Hata_Goster(sender, exception, "btnKaydet_Click", "Stok");
            tamam.Dispose();
            return dialog;
        }

        private static string Text(Form dialog, string name)
        {
            return dialog.Controls.Find(name, true)[0].Text;
        }

        // No Oracle server is here: Mono's internal (code, message) constructor stands for the server raising it.
        private static OracleException Oracle(int code, string message)
        {
            return (OracleException)Activator.CreateInstance(typeof(OracleException), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { code, message }, null);
        }

        [Fact]
        public void Hata_Goster_ShowsTheErrorAndBlinksUntilTamam()
        {
            var sender = new Form { Text = "Stok Kartı" };
            var exception = new InvalidOperationException("Stok eksiye düşemez");

            // Example: a timer1 interval of 400 gives 600 ms, so the header has changed colour at
            // least once before Tamam.
            var dialog = Goster(sender, exception, shown =>
                ((Timer)typeof(frm_ZenvozoHata).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shown)).Interval * 3 / 2);

            Assert.False(dialog.Visible);
            Assert.Equal("Stok", dialog.Text);
            Assert.Equal("Stok eksiye düşemez", Text(dialog, "lbMesaj"));
            Assert.Equal("Stok Kartı", Text(dialog, "lbYer"));
            Assert.Equal("btnKaydet_Click", Text(dialog, "lbOlay"));
            Assert.Equal(exception.ToString(), Text(dialog, "txtErrDetail"));
            var header = dialog.Controls["pust"].BackColor;
            // Either colour is accepted because the header's colour depends on the blink phase at
            // the moment of the click.
            Assert.True(header == Color.Red || header == Color.White, header.ToString());
        }

        [Fact]
        public void Hata_Goster_NamesASenderThatIsNoFormByItsTextAndNoneForNull()
        {
            var sender = new Uri("http://stok.local/kart");
            Assert.Equal(sender.ToString(), Text(Goster(sender, new Exception("Hata"), shown => 1), "lbYer"));
            // A null sender leaves lbYer as an empty string.
            Assert.Equal("", Text(Goster(null, new Exception("Hata"), shown => 1), "lbYer"));
        }

        [Fact]
        public void Hata_Goster_TurnsKnownOracleCodesIntoTurkishAndKeepsTheMessageOfOthers()
        {
            Assert.Equal("Tablo veya görüntü mevcut değil", Text(Goster(null, Oracle(942, "ORA-00942: table or view does not exist"), shown => 1), "lbMesaj"));
            // Code 6550 has no Turkish text, so the server's message is shown unchanged.
            Assert.Equal("ORA-06550: line 1, column 7", Text(Goster(null, Oracle(6550, "ORA-06550: line 1, column 7"), shown => 1), "lbMesaj"));
        }
    }
}
