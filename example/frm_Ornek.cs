/*
 * Builds a small window with a text box and a button, and runs it as the program's main form.
 * Clicking the button parses the box's text as an int. When parsing throws, the form, the
 * exception, the handler's name and a title are passed to Hata_Goster on a new frm_ZenvozoHata.
 */
using System;
using System.Windows.Forms;

namespace TaldaVia.Example
{
    // A calling program's part: a bad number in the box is shown in TaldaVia's error dialog.
    public class frm_Ornek : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtSayi = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.Button btnHesapla = new System.Windows.Forms.Button();

        public frm_Ornek()
        {
            this.txtSayi.Location = new System.Drawing.Point(12, 12);
            this.txtSayi.Size = new System.Drawing.Size(160, 20);
            this.btnHesapla.Location = new System.Drawing.Point(180, 10);
            this.btnHesapla.Size = new System.Drawing.Size(90, 24);
            this.btnHesapla.Text = "Hesapla";
            this.btnHesapla.Click += new System.EventHandler(this.btnHesapla_Click);
            this.ClientSize = new System.Drawing.Size(282, 46);
            this.Controls.Add(this.txtSayi);
            this.Controls.Add(this.btnHesapla);
            this.Text = "Sayı Girişi";
        }

        private void btnHesapla_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The parsed value is discarded: only whether Parse throws matters. For example,
                // "12" passes silently, while "abc" or an empty box throws FormatException and
                // "99999999999" throws OverflowException.
                int.Parse(this.txtSayi.Text);
            }
            catch (Exception ex)
            {
                new frm_ZenvozoHata().Hata_Goster(this, ex, "btnHesapla_Click", "Örnek");
            }
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new frm_Ornek());
        }
    }
}
