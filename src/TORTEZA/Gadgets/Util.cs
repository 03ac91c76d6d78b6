using System;
using System.Windows.Forms;
using log4net;
using TORTEZA.PrinoVex.Recovery.OfficeUpgrade.PrinoVexLibOffice;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// The buttons an alert offers.
    /// </summary>
    public enum Choice
    {
        YESNO
    }

    /// <summary>
    /// The prerequisites a program asks CheckPrerequisite to look for.
    /// </summary>
    public class Requisite
    {
        public bool OfficeUpgrade;
    }

    /// <summary>
    /// Helpers shared by every screen and by the conversion engine.
    /// </summary>
    public static class Util
    {
        #region Local Variables
        private static ILog m_CLogFile = LogManager.GetLogger(" ");
        #endregion

        #region Alerts
        /// <summary>
        /// Shows a message box with an OK button.
        /// </summary>
        public static void ShowAlert(string p_strTitle, string p_strText)
        {
            MessageBox.Show(p_strText, p_strTitle);
        }

        /// <summary>
        /// Shows a message box with the buttons of the choice and returns the one pressed.
        /// </summary>
        public static DialogResult ShowAlert(string p_strTitle, string p_strText, Choice p_objChoice)
        {
            return MessageBox.Show(p_strText, p_strTitle, MessageBoxButtons.YesNo);
        }
        #endregion

        #region Licence
        /// <summary>
        /// The licence check. No licence can be checked in this build, so it always answers false:
        /// this is the demo version. No setting, file, argument or date makes it answer true.
        /// </summary>
        public static bool IsFullVersion()
        {
            return false;
        }
        #endregion

        #region Prerequisites
        /// <summary>
        /// Looks for what the program needs. When Office is missing the user is told so; the program
        /// ends there only when p_blExitWhenMissing is true.
        /// </summary>
        public static void CheckPrerequisite(Requisite p_objRequisite, bool p_blExitWhenMissing)
        {
            try
            {
                if (p_objRequisite.OfficeUpgrade && !new ConversionEngine().checkVersion())
                {
                    ShowAlert(TORTEZA.PrinoVex.Recovery.officeUpgrade.ConfigurationReader.Title, TORTEZA.Messages.OFFICE_REQUIRED);
                    if (p_blExitWhenMissing)
                    {
                        Environment.Exit(1);
                    }
                }
            }
            catch (Exception ex)
            {
                m_CLogFile.Error("ERROR IN CheckPrerequisite");
                m_CLogFile.Error(ex.Message);
                m_CLogFile.Error(ex.StackTrace);
            }
        }
        #endregion
    }
}
