using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SQLManager.Tests
{
    // What the program does (README), through the real forms, against the SQL Server stand-in of stubs/SqlServer.
    public class FormTests
    {
        private const string ConnectionString = "Data Source=sqlserver.example; Database=SQLManager; Password = <password>; User ID=sqluser";

        [Fact]
        public void LoginCreationListsEveryUsername()
        {
            // Each pair is a username and its Pizza, null for none; every password is stored as
            // "secret".
            SetAccounts(new[] { "alice", "Hawaii" }, new[] { "bob", null });
            using (LoginCreation form = new LoginCreation())
            {
                form.Show();
                DataGridView dgvID = (DataGridView)form.Controls["dgvID"];
                Assert.Equal(new object[] { "alice", "bob" }, dgvID.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).Select(row => row.Cells["Username"].Value));
            }
            // The count taken after the first form includes its pooled connection; a second form
            // that closes what it opens reuses that one and leaves the count equal, while a
            // connection left open would add one.
            int open = OpenConnections();
            new LoginCreation().Dispose();
            Assert.Equal(open, OpenConnections());
        }

        [Fact]
        public void CreateAccountStoresAFreeUsernameAndRefusesATakenOne()
        {
            SetAccounts(new[] { "alice", "Hawaii" });
            using (LoginCreation form = new LoginCreation())
            {
                Assert.Contains("Record Save Successfully", CreateAccount(form, "carol", "pizza123"));
                Assert.False(form.Visible);
            }
            using (LoginCreation form = new LoginCreation())
            {
                Assert.Contains("ID already exist, pick a different ID", CreateAccount(form, "alice", "other"));
                Assert.True(form.Visible);
            }
            List<string> accounts = Accounts();
            // Splitting "carol|salt:hash|" on '|' and ':' gives username, Base64 salt, Base64 hash
            // and an empty pizza, so carol[1] is the salt and carol[2] the hash.
            string[] carol = accounts.Last().Split('|', ':');
            Assert.Equal(new[] { "alice|secret|Hawaii", "carol|" + carol[1] + ":" + carol[2] + "|" }, accounts);
            // The stored hash must be PBKDF2 with SHA-256, 100000 iterations and 32 bytes, over
            // the password and the stored salt.
            Assert.Equal(Convert.FromBase64String(carol[2]), new Rfc2898DeriveBytes("pizza123", Convert.FromBase64String(carol[1]), 100000, HashAlgorithmName.SHA256).GetBytes(32));
        }

        [Fact]
        public void QuestionareShowsEachPizzasShareOfTheVotesCast()
        {
            SetAccounts(new[] { "alice", null }, new[] { "bob", "" });
            // Null and empty pizzas count as no vote, so with no votes every share is 0%.
            Assert.Equal(new[] { "0%", "0%", "0%", "0%", "0%" }, Shares("alice"));
            int open = OpenConnections();

            SetAccounts(new[] { "alice", "Hawaii" }, new[] { "bob", "Hawaii" }, new[] { "carol", "BBQ" }, new[] { "dave", "Pepperoni" }, new[] { "erin", null }, new[] { "frank", "" });
            // Four votes are cast (Hawaii 2, BBQ 1, Pepperoni 1), so in the order Pepperoni,
            // Hawaii, Quattro formaggi, BBQ, Margherita the shares are 25, 50, 0, 25 and 0
            // percent.
            Assert.Equal(new[] { "25%", "50%", "0%", "25%", "0%" }, Shares("erin"));
            Assert.Equal(open, OpenConnections());
        }

        [Fact]
        public void ChooseSetsTheAccountsPizzaAndShowsTheNewShares()
        {
            SetAccounts(new[] { "alice", "Hawaii" }, new[] { "bob", null });
            using (Questionare form = new Questionare())
            {
                form.SetAccount("bob");
                form.Show();
                ((Button)form.Controls["btnQuatroFormaggi"]).PerformClick();
                // After bob picks Quattro formaggi, two votes exist, one for Hawaii and one for
                // Quattro formaggi, so each gets 50%.
                Assert.Equal(new[] { "0%", "50%", "50%", "0%", "0%" }, Shares(form));
            }
            Assert.Equal(new[] { "alice|secret|Hawaii", "bob|secret|Quattro formaggi" }, Accounts());
        }

        private static string[] Shares(string username)
        {
            using (Questionare form = new Questionare())
            {
                form.SetAccount(username);
                form.Show();
                return Shares(form);
            }
        }

        private static string[] Shares(Questionare form)
        {
            return new[] { "txtPepperoni", "txtHawaii", "txtQuattroFormaggi", "txtBBQ", "txtMargherita" }.Select(name => form.Controls[name].Text).ToArray();
        }

        // Fills the form, clicks "Create account" and returns the texts of the message box that it shows, closing it.
        private static string CreateAccount(LoginCreation form, string username, string password)
        {
            form.Show();
            form.Controls["txtUsername"].Text = username;
            form.Controls["txtPassword"].Text = password;
            string message = null;
            // A Windows Forms timer ticks on the UI thread, so it still runs while the click below
            // is blocked in the modal box's message loop, and closing the box lets the click
            // return.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Modal);
                if (box != null)
                {
                    timer.Stop();
                    // The box's private string fields hold its texts; joining them one per line
                    // lets the caller look for the message with Assert.Contains.
                    message = string.Join("\n", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(field => field.GetValue(box)).OfType<string>());
                    box.Close();
                }
            };
            timer.Start();
            ((Button)form.Controls["btnCreateAccount"]).PerformClick();
            timer.Dispose();
            return message;
        }

        // The connections open on this machine to the stand-in on 127.0.0.1:1433 (the tests are its only client), a closed one staying in SqlClient's pool.
        private static int OpenConnections()
        {
            // In each line the third field is the remote address and the fourth the TCP state, 01
            // meaning established; the file exists only on Linux.
            return File.ReadAllLines("/proc/net/tcp").Select(line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).Count(fields => fields[2] == "0100007F:0599" && fields[3] == "01");
        }

        private static void SetAccounts(params string[][] accounts)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                // Emptying the table first makes each test start from exactly the accounts it
                // lists.
                new SqlCommand("DELETE FROM Account", con).ExecuteNonQuery();
                foreach (string[] account in accounts)
                {
                    SqlCommand insert = new SqlCommand("INSERT INTO Account (Username, Password, Pizza) VALUES (@username, @password, @pizza)", con);
                    insert.Parameters.AddWithValue("@username", account[0]);
                    insert.Parameters.AddWithValue("@password", "secret");
                    insert.Parameters.AddWithValue("@pizza", (object)account[1] ?? DBNull.Value).SqlDbType = System.Data.SqlDbType.NVarChar;
                    insert.ExecuteNonQuery();
                }
            }
        }

        // Each stored account as "Username|Password|Pizza", in order of Username.
        private static List<string> Accounts()
        {
            List<string> accounts = new List<string>();
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                SqlDataReader reader = new SqlCommand("SELECT Username, Password, Pizza FROM Account ORDER BY Username", con).ExecuteReader();
                while (reader.Read())
                {
                    // A null Pizza concatenates as an empty string, so such an account ends with
                    // '|'.
                    accounts.Add(reader[0] + "|" + reader[1] + "|" + reader[2]);
                }
            }
            return accounts;
        }
    }
}
