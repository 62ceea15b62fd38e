/*
 * Runs a pizza poll: each Choose button stores its label's text in the Pizza column of the current
 * user's Account row, and the percentage labels are recomputed on construction and after every
 * vote. SetAccount must be called before a vote for the update to reach that user.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SQLManager
{
    public partial class Questionare : Form
    {
        private string username;
        public Questionare()
        {
            InitializeComponent();
            PercentilesPizza();
        }

        public void SetAccount(string _username)
        {
            username = _username;
        }
        private void btnPepperoni_Click(object sender, EventArgs e)
        {
            SQLUpdate(lblPepperoni.Text);
        }

        private void btnHawaii_Click(object sender, EventArgs e)
        {
            SQLUpdate(lblHawaii.Text);
        }

        private void btnQuatroFormaggi_Click(object sender, EventArgs e)
        {
            SQLUpdate(lblQuattroFormaggi.Text);
        }

        private void btnBBQ_Click(object sender, EventArgs e)
        {
            SQLUpdate(lblBBQ.Text);
        }

        private void btnMargherita_Click(object sender, EventArgs e)
        {
            SQLUpdate(lblMargherita.Text);
        }

        private void SQLUpdate(string pizza)
        {
            SqlConnection con = new SqlConnection("Data Source=sqlserver.example; Database=SQLManager; Password = <password>; User ID=sqluser");
            con.Open();
            SqlCommand InsertPizza = new SqlCommand("UPDATE [Account] SET [Pizza] = @pizza Where Username = @username", con);
            InsertPizza.Parameters.AddWithValue("@pizza", pizza);
            // Without SetAccount the null name becomes an empty string, so only rows with an empty
            // Username are updated.
            InsertPizza.Parameters.AddWithValue("@username", username ?? "");

            InsertPizza.ExecuteNonQuery();

            con.Close();

            // Recomputing here makes the new vote show at once.
            PercentilesPizza();
        }

        private void PercentilesPizza()
        {
            SqlConnection con = new SqlConnection("Data Source=sqlserver.example; Database=SQLManager; Password = <password>; User ID=sqluser");
            con.Open();

            //Totaal keuzen optellen
            SqlCommand AantalPizza = new SqlCommand("SELECT count(Pizza) FROM Account WHERE Pizza != ''", con);
            // count(Pizza) skips NULLs and the WHERE drops empty strings, so the total includes
            // choices outside the five labels and the shares can sum below 100.
            float total = Convert.ToInt32(AantalPizza.ExecuteScalar());
            con.Close();
            con.Open();

            // The arrays match by index: the name at i is counted and its share goes to the label
            // at i.
            string[] pizzaNaam = new string[5] { lblPepperoni.Text, lblHawaii.Text, lblQuattroFormaggi.Text, lblBBQ.Text, lblMargherita.Text };
            Label[] pizzaKeuze = new Label[5] { txtPepperoni, txtHawaii, txtQuattroFormaggi, txtBBQ, txtMargherita };

            for (int i = 0; i < pizzaNaam.Length; i++)
            {
                SqlCommand PizzaAantal = new SqlCommand("SELECT count(Pizza) FROM Account  WHERE Pizza = @pizza", con);
                PizzaAantal.Parameters.AddWithValue("@pizza", pizzaNaam[i]);
                float aantal = Convert.ToInt32(PizzaAantal.ExecuteScalar());

                // With 1 vote of 4, 1 / 4 * 100 shows 25%; with no votes the zero check shows 0%
                // instead of dividing by zero.
                pizzaKeuze[i].Text = ((total == 0 ? 0 : aantal / total * 100).ToString() + "%");
                con.Close();
                con.Open();
            }
            con.Close();

        }
    }
}
