/*
 * Both helpers build a ShowMessage form, set its title, body and button type, show it modally,
 * then read one outcome and dispose it. Show returns the form's isYES flag, while QuXiaoShow
 * returns its MsgResult string.
 */
using System;
using System.Windows.Forms;

namespace daltavik.client
{
    public static class MessageDialog
    {
        public static bool Show(String MessageTitle, String MessageBody, int sType)
        {
            ShowMessage sMsg = new ShowMessage();
            sMsg.MessageTitle = MessageTitle;
            sMsg.MessageBody = MessageBody;
            sMsg.MessageButton = sType; 
            // ShowDialog blocks until the form closes, so isYES is read only after the user has
            // answered.
            sMsg.ShowDialog();
            bool isYES = sMsg.isYES;
            sMsg.Dispose();
            return isYES;
        }

       
    }

    public static class MessageDialogWithResult
    {
        public static String QuXiaoShow(String MessageTitle, String MessageBody, int sType)
        {
            ShowMessage sMsg = new ShowMessage();
            sMsg.MessageTitle = MessageTitle;
            sMsg.MessageBody = MessageBody;
            sMsg.MessageButton = sType;
            sMsg.ShowDialog();
            // The result is captured before Dispose so the form can be released afterwards.
            String result = sMsg.MsgResult;
            sMsg.Dispose();
            return result;
        }

    }
}
