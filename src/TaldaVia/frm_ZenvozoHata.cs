/*
 * Shows an error dialog. Hata_Goster takes an exception object, an event text and a module name,
 * fills the labels and the read-only detail box, and then shows the form modally. For Oracle
 * client exceptions, the message comes from GetOracleErrorMessage rather than straight from the
 * exception. A one-second timer, enabled from construction, flashes the top panel red and white
 * for as long as the form lives, and the Tamam button closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TaldaVia
{
    public class frm_ZenvozoHata : System.Windows.Forms.Form
    {

        [System.Diagnostics.DebuggerStepThrough()]
        public frm_ZenvozoHata()
            : base()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Maps the listed Oracle error codes to fixed Turkish texts and returns DefMessage for any
        /// other code. For example, 942 yields the table-or-view text, while 1 falls through to the
        /// default and returns DefMessage unchanged.
        /// </summary>
        public string GetOracleErrorMessage(int ErrCode, string DefMessage)
        {
            switch (ErrCode)
            {
                case 1722:
                    return "Geçersiz sayı(Belirtilen sutun rakam beklenirken içeriğinde string ifadeler var)";
                case 2289:
                    return "Sequnce bulunamadı";
                case 2292:
                    return "Hareket görmüş kayıt silinemez";
                case 2259:
                    return "Bu kayıt mevcut";
                case 942:
                    return "Tablo veya görüntü mevcut değil";
                case 1017:
                    return "Kullanıcı adı/parolası hatalı";
                case 1427:
                    return "Tek satırlık sorgu birden fazla kayit getirdi";
                case 12535:
                    return "Time Out";
                case 12154:
                    return "TNS LISTENER servis adını çözümleyemedi";
                case 12514:
                    return "TNS LISTENER servis veritabanını bulamadı";
                default:
                    return DefMessage;
            }
        }


        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        internal System.Windows.Forms.TextBox txtErrDetail;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label Label44;
        internal System.Windows.Forms.Label lbOlay;
        internal System.Windows.Forms.Label lbMesaj;
        internal System.Windows.Forms.Label lbYer;
        internal System.Windows.Forms.Label Label1;
        private DevExpress.XtraEditors.SimpleButton btnTamam;
        private System.Windows.Forms.Panel pust;
        private System.Windows.Forms.PictureBox pbUyari;
        private System.Windows.Forms.Timer timer1;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnTamam = new DevExpress.XtraEditors.SimpleButton();
            pust = new Panel();
            txtErrDetail = new System.Windows.Forms.TextBox();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            label3 = new Label();
            label2 = new Label();
            Label44 = new Label();
            pbUyari = new System.Windows.Forms.PictureBox();
            lbOlay = new Label();
            lbMesaj = new Label();
            lbYer = new Label();
            Label1 = new Label();
            timer1 = new System.Windows.Forms.Timer(components);
            pust.SuspendLayout();
            GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pbUyari).BeginInit();
            this.SuspendLayout();
            this.btnTamam.Appearance.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnTamam.Appearance.Options.UseFont = true;
            this.btnTamam.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnTamam.Image = global::TaldaVia.Properties.Resources.li;
            this.btnTamam.Location = new System.Drawing.Point(308, 350);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(97, 31);
            this.btnTamam.TabIndex = 16;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            pust.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            pust.Controls.Add(this.pbUyari);
            this.pust.Dock = DockStyle.Top;
            pust.Location = new System.Drawing.Point(0, 0);
            pust.Name = "pust";
            this.pust.Size = new System.Drawing.Size(421, 56);
            this.pust.TabIndex = 17;
            this.txtErrDetail.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtErrDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtErrDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtErrDetail.Location = new System.Drawing.Point(0, 185);
            this.txtErrDetail.Multiline = true;
            this.txtErrDetail.Name = "txtErrDetail";
            this.txtErrDetail.ReadOnly = true;
            this.txtErrDetail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtErrDetail.Size = new System.Drawing.Size(421, 155);
            this.txtErrDetail.TabIndex = 19;
            this.GroupBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.GroupBox1.Controls.Add(this.label3);
            this.GroupBox1.Controls.Add(this.label2);
            this.GroupBox1.Controls.Add(this.Label44);
            this.GroupBox1.Controls.Add(this.lbOlay);
            this.GroupBox1.Controls.Add(this.lbMesaj);
            this.GroupBox1.Controls.Add(this.lbYer);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox1.Location = new System.Drawing.Point(0, 56);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(421, 129);
            this.GroupBox1.TabIndex = 18;
            this.GroupBox1.TabStop = false;
            //
            //label3
            //
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(208)))), ((int)(((byte)(248)))));
            this.label3.BorderStyle = BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(6, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 21);
            this.label3.TabIndex = 124;
            this.label3.Text = " Yer :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //label2
            //
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(208)))), ((int)(((byte)(248)))));
            this.label2.BorderStyle = BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(6, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 21);
            this.label2.TabIndex = 123;
            this.label2.Text = " Form :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //Label44
            //
            this.Label44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(208)))), ((int)(((byte)(248)))));
            this.Label44.BorderStyle = BorderStyle.Fixed3D;
            this.Label44.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((Byte)(162)));
            this.Label44.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Label44.Location = new System.Drawing.Point(6, 61);
            this.Label44.Name = "Label44";
            this.Label44.Size = new System.Drawing.Size(89, 21);
            this.Label44.TabIndex = 122;
            this.Label44.Text = " Mesaj :";
            this.Label44.TextAlign = ContentAlignment.MiddleCenter;
            //
            //pbUyari
            //
            this.pbUyari.Image = global::TaldaVia.Properties.Resources.Uyari;
            this.pbUyari.Location = new System.Drawing.Point(121, 1);
            this.pbUyari.Name = "pbUyari";
            this.pbUyari.Size = new System.Drawing.Size(157, 50);
            this.pbUyari.TabIndex = 60;
            this.pbUyari.TabStop = false;
            //
            //lbOlay
            //
            this.lbOlay.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbOlay.BorderStyle = BorderStyle.Fixed3D;
            this.lbOlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(162));
            this.lbOlay.Location = new System.Drawing.Point(98, 103);
            this.lbOlay.Name = "lbOlay";
            this.lbOlay.Size = new System.Drawing.Size(319, 19);
            this.lbOlay.TabIndex = 6;
            this.lbOlay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lbMesaj
            //
            this.lbMesaj.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbMesaj.BorderStyle = BorderStyle.Fixed3D;
            this.lbMesaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(162));
            this.lbMesaj.Location = new System.Drawing.Point(98, 61);
            this.lbMesaj.Name = "lbMesaj";
            this.lbMesaj.Size = new System.Drawing.Size(319, 19);
            this.lbMesaj.TabIndex = 5;
            this.lbMesaj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lbYer
            //
            this.lbYer.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbYer.BorderStyle = BorderStyle.Fixed3D;
            this.lbYer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(162));
            this.lbYer.Location = new System.Drawing.Point(98, 82);
            this.lbYer.Name = "lbYer";
            this.lbYer.Size = new System.Drawing.Size(319, 19);
            this.lbYer.TabIndex = 4;
            this.lbYer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //Label1
            //
            this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(162));
            this.Label1.Location = new System.Drawing.Point(115, 17);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(166, 40);
            this.Label1.TabIndex = 59;
            this.Label1.Text = "İşlem Sırasında Hata Oluştu! Hata Detayları Aşağıdadır...";
            //
            //timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            //frm_AlpHata
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 383);
            this.Controls.Add(this.txtErrDetail);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.pust);
            this.Controls.Add(this.btnTamam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_AlpHata";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hata";
            this.pust.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pbUyari).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Keeps the exception so its full ToString can fill txtErrDetail after the message has
        /// been chosen.
        /// </summary>
        private System.Exception hataException;
        /// <summary>
        /// p_Exception must be non-null and an Exception, since GetType is called on it and every
        /// branch casts it.
        /// </summary>
        public void Hata_Goster(object sender, object p_Exception, string p_HataEvent, string modul)
        {
            this.Text = modul;
            // Compares exact runtime type names. A derived type matches neither test and goes to
            // the last branch, which handles it like a plain Exception.
            if (p_Exception.GetType().ToString() == "System.Exception")//General Exceptions
            {
                this.hataException = (Exception)p_Exception;
                hataMesaj = this.hataException.Message;
            }
            else if (p_Exception.GetType().ToString() == "System.Data.OracleClient.OracleException")//Oracle exceptions
            {
                this.hataException = (System.Data.OracleClient.OracleException)p_Exception;
                // Passes the Oracle code and the exception's own message, so codes without a
                // mapping still show the original message.
                hataMesaj = this.GetOracleErrorMessage(((System.Data.OracleClient.OracleException)p_Exception).Code, ((System.Data.OracleClient.OracleException)p_Exception).Message);
            }
            else
            {
                this.hataException = (Exception)p_Exception;
                hataMesaj = this.hataException.Message;
            }
            if (sender != null)
            {
                try
                {
                    // A sender that is not a Form makes this cast throw, and the catch labels the
                    // location with sender.ToString() instead. When sender is null, lbYer keeps
                    // whatever text it already had.
                    hataYer = ((Form)sender).Text;
                    this.lbYer.Text = hataYer;
                }
                catch
                {
                    hataYer = sender.ToString();
                    this.lbYer.Text = hataYer;
                }
            }

            hataOlay = p_HataEvent;
            // ToString gives the type, message and stack trace, which is more than lbMesaj shows.
            this.txtErrDetail.Text = this.hataException.ToString();
            this.lbMesaj.Text = hataMesaj;
            this.lbOlay.Text = hataOlay;

            // Blocks until the user closes the dialog.
            this.ShowDialog();
        }

        /// <summary>
        /// Written only by Hata_Goster and holding the values it last displayed.
        /// </summary>
        private string hataMesaj;
        private string hataYer;
        private string hataOlay;

        private void btnTamam_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs every 1000 ms. Any colour other than red becomes red, including the initial
        /// ActiveCaptionText, so the first tick turns the panel red and later ticks alternate it
        /// with white.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (pust.BackColor == System.Drawing.Color.Red)
                pust.BackColor = System.Drawing.Color.White;
            else
                pust.BackColor = System.Drawing.Color.Red;
        }
    }
}
