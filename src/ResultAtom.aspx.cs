/*
 * Handles a payment gateway's posted response on the first request to this page. The posted form's
 * mer_txn value is used to look up the stored bank request and find its bank id. That id, the
 * whole form and the referrer go to a shared handler, whose returned markup becomes the status
 * display. Failures during lookup are logged and give an empty id, while failures elsewhere send
 * the user to Error.aspx.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;

public class PaymentGateway_ResultAtom : FT.BasePageUI, IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlGenericControl divTransactionStatus;
    protected Button btn_close;
    protected System.Web.UI.HtmlControls.HtmlForm frmResultIndusInd;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks, such as from btn_close, skip processing, so the posted response is handled
        // once.
        if (!IsPostBack)
        {
            try
            {
                NameValueCollection frResponse = Request.Form;

                FT.LogWriter.WriteLog("ResultAtom.aspx", "Page_Load", Convert.ToString(Request.UrlReferrer), "PG");
                FT.LogWriter.WriteLog("ResultAtom.aspx", "Page_Load", frResponse.ToString(), "PG");

                // If the lookup fails, this is an empty string and processing still continues with
                // it.
                string ATOMBankId = GetATOMBankId(frResponse);
                FT.LogWriter.WriteLog("ResultAtom.aspx", "ATOMBankId - ", ATOMBankId, "PG");

                // The returned string is set as raw inner HTML, not encoded text.
                divTransactionStatus.InnerHtml = FT.iNetNet.CommonMethods.ProcessBankResponse("ResultAtom.aspx", ATOMBankId, frResponse, Convert.ToString(Request.UrlReferrer));
            }
            catch (Exception ex)
            {
                FT.LogWriter.WriteLog("ResultAtom.aspx", "Page_Load", ex.ToString(), "PG");
                Response.Redirect("Error.aspx");
            }
        }
    }

    private string GetATOMBankId(NameValueCollection frResponse)
    {
        string strBankId = string.Empty;

        try
        {
            Microsoft.Practices.EnterpriseLibrary.Data.Database db = Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory.CreateDatabase(FT.GenericBL.GenericConfigManager.PG_CONN_STRING, true);
            // Two empty strings fill the procedure's other parameters, and only the first row of
            // the first table is read.
            DataTable dtPGSTransactionDetails = db.ExecuteDataSet("stp_GetBankRequestDetails", "", frResponse["mer_txn"], "").Tables[0];
            strBankId = Convert.ToString(dtPGSTransactionDetails.Rows[0]["sBankId"]);
        }
        catch (Exception ex)
        {
            // Errors, including a lookup that returns no rows, are logged here and not rethrown.
            FT.LogWriter.WriteLog("ResultAtom.aspx", "GetATOMBankId", ex.ToString(), "PG");
        }

        return strBankId;
    }
}
