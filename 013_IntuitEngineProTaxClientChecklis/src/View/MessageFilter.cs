/*
 * Once registered as an application message filter, catches F1 key-downs, opens
 * PreviewCustomizeForm help and consumes the key so no control receives it.
 */
using System.Windows.Forms;

namespace Intuit.Engine.ProTaxClientChecklist.View
{
	class MessageFilter:IMessageFilter 
	{
		#region IMessageFilter Members

    bool IMessageFilter.PreFilterMessage(ref Message m)
    {
        int msg = m.Msg;

        if (msg == Windows.NativeConstants.WM_KEYDOWN && 
            m.WParam.ToInt32() == (int)System.Windows.Forms.Keys.F1)
        {
            PreviewCustomizeForm.doHelp();
            return true;
        }

        return false;
    }
		#endregion
	}
}
