/*
 * Serves two WCF inventory operations. getFilterValues returns the sorted part IDs for one exact
 * product code, and getInventoryLevels returns part rows for product codes that contain the
 * requested ID. Both check wsVersion, then check id and password against tbl_Customer, then check
 * productID, and only then query tbl_Inventory. A failed check jumps by goto to the returns label,
 * and a caught exception reaches it after SendErrors mails the details. At that label InsertLogs
 * saves a status row through the same db context, and then the reply is returned.
 */
using InventoryServiceFinal.App_Data;
using PromoStandards.InventoryService.Contract.v1;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace InventoryServiceFinal
{
    /// <summary>
    /// PerCall gives each request a new instance, so the db context below is never shared between
    /// callers.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.PerCall)]
    public class MelrerenInventoryService : PromoStandards.InventoryService.Contract.v1.InventoryService
    {
        PromoStandardEntities db = new PromoStandardEntities();

        #region "Get Filter Values"       
        /// <summary>
        /// Returns the sorted PartId values of the rows whose ProductCode equals productID. A
        /// failed check sets errorMessage, leaves the arrays null and jumps to the log step.
        /// </summary>
        public getFilterValuesResponse getFilterValues(getFilterValuesRequest1 request)
        {
            GetFilterValuesReply reply = new GetFilterValuesReply();
            List<tbl_Customer> customer = null;
            // status starts as Success, and every error path overwrites it, so the log reads
            // Success only when no check failed and nothing threw.
            string status = "Success";
            string[] sizes = null;

            // This is built before the try block so that both the log row and the error mail carry
            // the request. Null fields concatenate as empty text.
            string param = "wsVersion: " + request.GetFilterValuesRequest.wsVersion + " |   email: " + request.GetFilterValuesRequest.id + " |  productid: " + request.GetFilterValuesRequest.productID + " |   productidType: " + request.GetFilterValuesRequest.productIDtype;

            try
            {
                // An exact, case-sensitive match against the one accepted version. A null
                // wsVersion also differs from the literal, so it stops here with the 115 message.
                if (request.GetFilterValuesRequest.wsVersion != "1.2.1")
                {
                    reply.errorMessage = "115: WsVersion not found.";
                    status = reply.errorMessage;
                    goto returns;
                }

                // Only null is rejected here. An empty id goes on to the lookup.
                if (request.GetFilterValuesRequest.id == null)
                {
                    reply.errorMessage = "110: Authentication Credentials Required";
                    status = reply.errorMessage;
                    goto returns;
                }

                // The id is matched against Email. If several rows match, only the first row
                // returned has its Password checked below.
                customer = db.tbl_Customer.Where(c => c.Email == request.GetFilterValuesRequest.id).ToList();
                if (customer.Count == 0)
                {
                    reply.errorMessage = "ID " + request.GetFilterValuesRequest.id + " not found.";
                    status = reply.errorMessage;
                    goto returns;
                }

                // A plain string comparison, so it is case-sensitive, and a null request password
                // matches only a null stored password.
                if (customer[0].Password != request.GetFilterValuesRequest.password)
                {
                    reply.errorMessage = "Authentication Credentials failed";
                    status = reply.errorMessage;
                    goto returns;
                }

                if ((request.GetFilterValuesRequest.productID == null) || (request.GetFilterValuesRequest.wsVersion == null))
                {
                    reply.errorMessage = "120: The following field(s) are required : wsVersion, id, productId";
                    status = reply.errorMessage;
                    goto returns;
                }

                // An exact ProductCode match that yields one PartId per row, with duplicates kept.
                // If no row matches, the array is empty and the reply gets the not-found message.
                sizes = db.tbl_Inventory.Where(t => t.ProductCode == request.GetFilterValuesRequest.productID).Select(t => t.PartId).ToArray();
                if (sizes.Length == 0)
                {
                    reply.errorMessage = "Product ID not found.";
                    status = reply.errorMessage;
                    goto returns;
                }
                // Sorts as text with the current culture, so {"S", "M", "L"} becomes {"L", "M",
                // "S"}, and "10" comes before "9".
                Array.Sort(sizes);
                reply.productID = request.GetFilterValuesRequest.productID.ToUpper();
                reply.FilterSizeArray = sizes;
            }
            catch (Exception ex)
            {
                // The caller gets only this fixed text, which status also carries into the log.
                // The exception details go only into the mail.
                reply.errorMessage = "999: General Error - Contact the System Service Provider";
                status = reply.errorMessage;
                SendErrors(ex, param);
            }

        // Every goto and the end of the try or catch land here. InsertLogs runs outside the try,
        // so a failure while saving the log row propagates out of the operation.
        returns:

            InsertLogs("Inventory - FilterValues", status, param, request.GetFilterValuesRequest.id);
            return new getFilterValuesResponse(reply);
        }
        #endregion

        #region "Get Inventory Levels"
        /// <summary>
        /// Uses the same checks and error texts as getFilterValues. On success,
        /// ProductVariationInventoryArray holds at least one entry.
        /// </summary>
        public getInventoryLevelsResponse getInventoryLevels(getInventoryLevelsRequest request)
        {
            Reply reply = new Reply();
            List<ReplyProductVariationInventory> productVariations = new List<ReplyProductVariationInventory>();
            List<tbl_Customer> customer = null;
            string status = "Success";

            string param = "wsVersion: " + request.Request.wsVersion + " |   email: " + request.Request.id + " |  productid: " + request.Request.productID + " |   productidType: " + request.Request.productIDtype;

            try
            {
                if (request.Request.wsVersion != "1.2.1")
                {
                    reply.errorMessage = "115: WsVersion not found.";
                    status = reply.errorMessage;
                    goto returns;
                }

                if (request.Request.id == null)
                {
                    reply.errorMessage = "110: Authentication Credentials Required";
                    status = reply.errorMessage;
                    goto returns;
                }

                customer = db.tbl_Customer.Where(c => c.Email == request.Request.id).ToList();
                if (customer.Count == 0)
                {
                    reply.errorMessage = "ID " + request.Request.id + " not found.";
                    status = reply.errorMessage;
                    goto returns;
                }

                if (customer[0].Password != request.Request.password)
                {
                    reply.errorMessage = "Authentication Credentials failed";
                    status = reply.errorMessage;
                    goto returns;
                }

                if ((request.Request.productID == null) || (request.Request.wsVersion == null))
                {
                    reply.errorMessage = "120: The following field(s) are required : wsVersion, id, productId";
                    status = reply.errorMessage;
                    goto returns;
                }

                // Contains is a substring match, so "AB1" also picks up "XAB12" and "AB10". Rows
                // from several products can end up in one reply, in query order and unsorted.
                List<tbl_Inventory> Inventories = db.tbl_Inventory.Where(t => t.ProductCode.Contains(request.Request.productID)).ToList();
                if (Inventories.Count > 0)
                {
                    foreach (var Inventory in Inventories)
                    {
                        // A null PartId throws at ToUpper and ends in the 999 branch. A
                        // description of 20 or more characters becomes its first 20 characters
                        // plus "...", so a description of exactly 20 characters grows to 23 with
                        // nothing cut.
                        productVariations.Add(new ReplyProductVariationInventory()
                        {
                            partID = Inventory.PartId.ToUpper(),
                            partDescription = Inventory.PartDescription == null || Inventory.PartDescription.Length < 20 ? Inventory.PartDescription : Inventory.PartDescription.Substring(0, 20) + "...",
                            partBrand = Inventory.PartBrand,
                            quantityAvailable = Inventory.QuantityAvailable.ToString(),
                            attributeSize = Inventory.AttributeSize,
                            priceVariance = Inventory.Price
                        });
                    }
                }
                else
                {
                    // When no rows match, one placeholder entry with the requested ID and dashes
                    // is returned instead of an error, and errorMessage stays null.
                    productVariations.Add(new ReplyProductVariationInventory()
                    {
                        partID = request.Request.productID.ToUpper(),
                        partDescription = "-",
                        partBrand = "-",
                        quantityAvailable = "-",
                        attributeSize = "-",
                        priceVariance = "-"
                    });
                }
                reply.productID = request.Request.productID.ToUpper();
                reply.ProductVariationInventoryArray = productVariations.ToArray();
            }
            catch (Exception ex)
            {
                reply.errorMessage = "999: General Error - Contact the System Service Provider";
                status = reply.errorMessage;
                SendErrors(ex, param);
            }

        returns:
            InsertLogs("Inventory", status, param, request.Request.id);
            return new getInventoryLevelsResponse(reply);
        }
        #endregion

        /// <summary>
        /// Returns the first entry of X-Forwarded-For when that header is present, and otherwise
        /// REMOTE_ADDR. It reads HttpContext.Current, which a WCF service has only in ASP.NET
        /// compatibility mode.
        /// </summary>
        protected string GetIPAddress()
        {
            HttpContext context = System.Web.HttpContext.Current;
            string ipAddress = context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];

            if (!string.IsNullOrEmpty(ipAddress))
            {
                // The header holds a comma-separated list, so "client, proxy" yields "client". The
                // entry is not trimmed.
                string[] addresses = ipAddress.Split(',');
                if (addresses.Length != 0)
                {
                    return addresses[0];
                }
            }

            return context.Request.ServerVariables["REMOTE_ADDR"];
        }

        /// <summary>
        /// Mails the exception and the request parameters as an HTML report. The host and
        /// credentials come from appSettings, and the port is fixed at 587.
        /// </summary>
        public void SendErrors(Exception ex, string param)
        {
            string body = "";

            // Instantiate a new instance of MailMessage
            System.Net.Mail.MailMessage mMailMessage = new System.Net.Mail.MailMessage();

            // Set the sender address of the mail message
            mMailMessage.From = new System.Net.Mail.MailAddress("errors@mailhost.example", "WebApi Master");
            // Set the recepient address of the mail message
            mMailMessage.To.Add("errors@mailhost.example");
            mMailMessage.CC.Add("support@mailhost.example");
            // Set the subject of the mail message
            mMailMessage.Subject = "Web Api Error Report";
            mMailMessage.IsBodyHtml = true;

            body += "<div style='font-size:11px'>";
            body += "<div>Time: " + DateTime.Now.ToString() + "</div> <br/>";
            body += "<div><p>API: Inventory</p></div>";
            body += "<div><p>Parameters: " + param + "</p></div> <br/>";
            body += "<div><p>Message: " + ex.Message + "</p><p>Source: " + ex.Source + "</p><p>TargetSite: " + ex.TargetSite + "</p></div> <br/>";
            body += "<div><p>Stack Trace: " + ex.StackTrace + "</p></div> <br/>";
            // Concatenating InnerException uses its ToString, so a null inner exception leaves
            // this entry empty.
            body += "<div><p>Inner Exception: " + ex.InnerException + "</p></div> <br/>";
            body += "</div>";

            // Set the body of the mail message
            mMailMessage.Body = body;

            // Instantiate a new instance of SmtpClient
            System.Net.Mail.SmtpClient mSmtpClient = new System.Net.Mail.SmtpClient();
            // If SmtpHost is missing, Host is null and Send throws InvalidOperationException. The
            // catch below does not handle that type, so it escapes into the caller's catch block.
            mSmtpClient.Host = System.Configuration.ConfigurationManager.AppSettings["SmtpHost"];
            mSmtpClient.Port = 587;
            mSmtpClient.Credentials = new System.Net.NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["SmtpUserName"], System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"]);
            mSmtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;

            // Send the mail message; a mail server that can't be reached leaves the caller's reply and log as they are
            using (mMailMessage)
            using (mSmtpClient)
            {
                try
                {
                    mSmtpClient.Send(mMailMessage);
                }
                catch (System.Net.Mail.SmtpException)
                {
                }
            }
        }

        /// <summary>
        /// Adds one tbl_zLogs row and saves it immediately, so each call stores its log row before
        /// its reply is returned.
        /// </summary>
        public void InsertLogs(string webservice, string logs, string param, string email)
        {
            db.tbl_zLogs.Add(new tbl_zLogs()
            {
                Web_Service = webservice,
                Logs = logs,
                Parameters = param,
                CustomerEmail = email,
                IP_Source = GetIPAddress(),
                Date_Created = DateTime.Now
            });
            // Commits everything the context tracks. The operations only read, so the log row is
            // the only change written.
            db.SaveChanges();
        }
        #region "Public Code"
        public MelrerenInventoryService()
        {
        }
        #endregion
    }
}
