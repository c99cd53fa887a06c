/*
 * Carries a product name, user ID and password as public fields set by the constructor; it is a
 * separate type from Model.SubLogin.
 */
namespace com.obvolor.CALVORIX.MainFrame.Global
{
    public class SubLogin
    {
        public string ProductName;
        public string UserID;
        public string Password;

        public SubLogin(string prname, string userid, string password)
        {
            ProductName = prname;
            UserID = userid;
            Password = password;
        }
    }
}
