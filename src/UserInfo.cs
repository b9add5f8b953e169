/*
 * Holds the login ID, password and author name that GCalendarManager uses for the calendar
 * service.
 */
namespace GCalEditor
{
    public class UserInfo
    {
        #region field
        private string _userID = "";
        private string _password = "";
        /// <summary>
        /// The default "user" becomes the author of new schedules unless changed. The empty default
        /// ID makes CreateCalendarService refuse to connect.
        /// </summary>
        private string _author = "user";
        #endregion


        #region property
        public string UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        public string Author
        {
            get { return _author; }
            set { _author = value; }
        }
        #endregion
    }
}
