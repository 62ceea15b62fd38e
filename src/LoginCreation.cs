/*
 * Registers an account: opening the form fills the grid with every Username in the Account table,
 * and the button checks that the typed name is unused before inserting it with a salted password
 * hash.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace SQLManager
{
    public partial class LoginCreation : Form
    {
        public LoginCreation()
        {
            InitializeComponent();

            // The grid is filled only here, so accounts created later appear only in a newly built
            // form.
            SqlConnection con = new SqlConnection("Data Source=sqlserver.example; Database=SQLManager; Password = <password>; User ID=sqluser");
            con.Open();
            SqlCommand command = new SqlCommand("Select Username from Account", con);
            SqlDataAdapter adptr = new SqlDataAdapter();
            adptr.SelectCommand = command;
            DataTable tab = new DataTable();
            adptr.Fill(tab);
            BindingSource Bind = new BindingSource();
            Bind.DataSource = tab;
            dgvID.DataSource = Bind;
            adptr.Update(tab);
            con.Close();
        }

        private void btnCreateAccount_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection("Data Source=sqlserver.example; Database=SQLManager; Password = <password>; User ID=sqluser");
            con.Open();
            //result will be not null if there is matching record in db
            SqlCommand checkRecord = new SqlCommand("Select * from Account where Username=@username", con);
            checkRecord.Parameters.AddWithValue("@username", txtUsername.Text);
            // Read() is false when no row matched, so only an unused username reaches the insert;
            // the reader stays open on the connection.
            if (!checkRecord.ExecuteReader().Read())
            {
                // Closing the connection ends that open reader, which must happen before another
                // command runs on the same connection.
                con.Close();
                con.Open();
                SqlCommand cmd = new SqlCommand("INSERT INTO Account ([Username],[Password]) VALUES (@username, @password)", con);
                cmd.Parameters.AddWithValue("@username", txtUsername.Text);
                //Store the password as a salted PBKDF2 hash, "salt:hash" in Base64
                Rfc2898DeriveBytes hash = new Rfc2898DeriveBytes(txtPassword.Text, 16, 100000, HashAlgorithmName.SHA256);
                // 16 random salt bytes and a 32-byte key from 100000 SHA-256 rounds give 24 Base64
                // characters, a colon and 44 more: 69 characters.
                cmd.Parameters.AddWithValue("@password", Convert.ToBase64String(hash.Salt) + ":" + Convert.ToBase64String(hash.GetBytes(32)));

                cmd.ExecuteNonQuery();

                //Display a confirmation message
                MessageBox.Show("Record Save Successfully", "Message Title", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
            else
            {
                MessageBox.Show("ID already exist, pick a different ID", "Message Title", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            con.Close();
        }
    }
}
