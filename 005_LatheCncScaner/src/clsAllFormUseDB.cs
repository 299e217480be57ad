/*
 * Builds one clsConnect, one clsError and one clsPublicSQL object when an instance is constructed,
 * and keeps them in private fields; the class declares no other members.
 */
namespace LatheCncScaner
{
    class clsAllFormUseDB
    {
        #region Ustawienia_FOrmularza

        #region define Const
        #endregion

        #region define Variables

        private const string CLASS_NAME = "clsAllFormUseDB";

        clsConnect oConect;
        clsError cErr;
        clsPublicSQL cSQL;

        #endregion

        #region public Procedure
        #endregion

        #region private Procedure
        #endregion

        #region Event
        #endregion

        #endregion Ustawienia_FOrmularza

        #region Ustawienia_Klasz

        /// <summary>
        /// The three helpers are created in this order, and each instance gets its own set.
        /// </summary>
        public clsAllFormUseDB()
        {
            //Obiekt klasy clsConnect
            oConect = new clsConnect();
            //Obiekt klasy clsError
            cErr = new clsError();
            //Obiekt klasy clsPublicSQL
            cSQL = new clsPublicSQL();
        }
        #endregion Ustawienia_Klasz
    }
}
