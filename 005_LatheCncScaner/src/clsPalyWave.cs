/*
 * Plays notification sounds from WAV files in a Sound folder under
 * clsPublicVariables.gstrAppPatch. SetSoundParam stores the three file names in static fields
 * shared by every instance, so it should run before the three Sound methods. Before that, the
 * names are null and the path points only at the folder. PlayWaveTest takes a full path and skips
 * the folder. Any exception during loading or playing is logged through clsError instead of being
 * thrown.
 */
using System;
using System.Security.Cryptography;



namespace LatheCncScaner
{
    class clsPalyWave
    {
        private const string CLASS_NAME = "clsPalyWave";

        clsError cErr;

        public clsPalyWave()
        {
            cErr = new clsError();
        }

        /// <summary>
        /// Static, so a value set through one instance is seen by all instances.
        /// </summary>
        private static string mstrSoundCplDocOk;
        private static string mstrSoundWarning;
        private static string mstrSoundWarningExtra;

        /// <summary>
        /// Stores file names only, relative to the Sound folder. Nothing is checked or loaded here.
        /// </summary>
        public void SetSoundParam(string strSoundCplDocOk, string strSoundWarning, string strSoundWarningExtra)
        {
            mstrSoundCplDocOk = strSoundCplDocOk;
            mstrSoundWarning = strSoundWarning;
            mstrSoundWarningExtra = strSoundWarningExtra;

        }

        public void SoundCplDocOk()
        {
            try
            {
                // The folder is rebuilt on every call, so a change to gstrAppPatch takes effect at
                // the next sound.
                string strPatch = clsPublicVariables.gstrAppPatch + "\\Sound\\";
                string strFilePlayWave = "";
                strFilePlayWave = strPatch + mstrSoundCplDocOk;

                System.Media.SoundPlayer simpleSound = new System.Media.SoundPlayer(strFilePlayWave);

                // Play loads and starts the sound asynchronously, so the call returns before the
                // sound finishes.
                simpleSound.Play();

            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":SoundCplDocOkclsPalyWave");
            }
        }

        public void SoundWarning()
        {
            try
            {
                string strPatch = clsPublicVariables.gstrAppPatch + "\\Sound\\";
                string strFilePlayWave = "";
                strFilePlayWave = strPatch + mstrSoundWarning;

                System.Media.SoundPlayer simpleSound = new System.Media.SoundPlayer(strFilePlayWave);

                simpleSound.Play();

            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":SoundWarningclsPalyWave");
            }
        }

        public void SoundWarningExtra()
        {
            try
            {
                string strPatch = clsPublicVariables.gstrAppPatch + "\\Sound\\";
                string strFilePlayWave = "";
                strFilePlayWave = strPatch + mstrSoundWarningExtra;

                System.Media.SoundPlayer simpleSound = new System.Media.SoundPlayer(strFilePlayWave);

                simpleSound.Play();

            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":SoundWarningExtraclsPalyWave");
            }
        }

        /// <summary>
        /// Takes a complete path rather than a name in the Sound folder, so any file can be tried
        /// out.
        /// </summary>
        public void PlayWaveTest(string strFilePlayWave)
        {
            try
            {
                System.Media.SoundPlayer simpleSound = new System.Media.SoundPlayer(strFilePlayWave);

                simpleSound.Play();

            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":PlayWaveTestclsPalyWave");
            }
        }



    }


}
