// Stand-in for the LANDENEX e-invoicing service, which cannot be reached from here. It does the
// service's work for the calls the library makes: it issues OAuth tokens for the client it was
// started with, stores posted invoices and computes their QR codes, and returns them. Every
// value it answers with comes from what was posted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObtaTo.Stubs
{
    public class LandenexStub
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string sClientId;
        private readonly string sClientSecret;
        private readonly HashSet<string> tokens = new HashSet<string>();
        private readonly Dictionary<string, JObject> invoices = new Dictionary<string, JObject>();
        private readonly Dictionary<string, string> qrCodes = new Dictionary<string, string>();

        public LandenexStub(string sPrefix, string sClientId, string sClientSecret)
        {
            listener.Prefixes.Add(sPrefix);
            this.sClientId = sClientId;
            this.sClientSecret = sClientSecret;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>
        /// The invoice JSON as it was posted, or null when no such invoice was posted.
        /// </summary>
        public JObject FindInvoice(string sFinancialYear, string sReferenceNumber, string sInvoiceTypeCode)
        {
            lock (invoices)
            {
                JObject invoice;
                invoices.TryGetValue(Key(sFinancialYear, sReferenceNumber, sInvoiceTypeCode), out invoice);
                return invoice;
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(context.Request, context.Response);
                }
                catch (Exception e)
                {
                    Reply(context.Response, 500, new JObject { ["error"] = e.Message });
                }
            }
        }

        private void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string sPath = request.Url.AbsolutePath.TrimEnd('/');
            if (request.HttpMethod == "POST" && sPath.EndsWith("/token"))
            {
                IssueToken(ReadBody(request), response);
                return;
            }
            if (!Authorized(request))
            {
                Reply(response, 401, new JObject { ["error"] = "invalid_token" });
                return;
            }
            if (request.HttpMethod == "POST" && sPath.EndsWith("/invoice"))
            {
                StoreInvoice(JObject.Parse(ReadBody(request)), response);
            }
            else if (request.HttpMethod == "GET" && sPath.EndsWith("/invoice"))
            {
                SendInvoice(request, response);
            }
            else
            {
                Reply(response, 404, new JObject { ["error"] = "no such resource: " + request.HttpMethod + " " + sPath });
            }
        }

        private void IssueToken(string sBody, HttpListenerResponse response)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string sPair in sBody.Split('&'))
            {
                string[] parts = sPair.Split(new[] { '=' }, 2);
                form[Unescape(parts[0])] = parts.Length > 1 ? Unescape(parts[1]) : "";
            }
            string sGrant, sId, sSecret;
            form.TryGetValue("grant_type", out sGrant);
            form.TryGetValue("client_id", out sId);
            form.TryGetValue("client_secret", out sSecret);
            if (sGrant != "client_credentials" || sId != sClientId || sSecret != sClientSecret)
            {
                Reply(response, 401, new JObject { ["error"] = "invalid_client" });
                return;
            }
            string sToken = Guid.NewGuid().ToString("N");
            lock (tokens) tokens.Add(sToken);
            Reply(response, 200, new JObject { ["access_token"] = sToken, ["token_type"] = "Bearer", ["expires_in"] = 3600 });
        }

        private bool Authorized(HttpListenerRequest request)
        {
            string sHeader = request.Headers["Authorization"] ?? "";
            if (!sHeader.StartsWith("Bearer ")) return false;
            lock (tokens) return tokens.Contains(sHeader.Substring("Bearer ".Length));
        }

        private void StoreInvoice(JObject invoice, HttpListenerResponse response)
        {
            string sReference = Text(invoice["ReferenceNumber"]);
            string sYear = Text(invoice["FinancialYear"]);
            string sTypeCode = Text(invoice["InvoiceTypeCode"]);
            if (sReference == "" || sYear == "" || sTypeCode == "")
            {
                Reply(response, 400, new JObject { ["error"] = "ReferenceNumber, FinancialYear and InvoiceTypeCode are required" });
                return;
            }
            JToken seller = invoice["AccountingSupplierParty"];
            JToken totals = invoice["LegalMonetaryTotal"];
            string sQr = Tlv(
                Text(seller["AccountingSupplierParty.PartyLegalEntity"]["AccountingSupplierParty.RegistrationName"]),
                Text(seller["AccountingSupplierParty.TaxScheme"]["SellerTaxidentifier"]),
                Text(invoice["IssueDate"]),
                Text(totals["LegalMonetaryTotal.PayableAmount.InvoiceLineAmount"]),
                Text(totals["LegalMonetaryTotal.TotalTaxAmount.InvoiceLineAmount"]));
            string sKey = Key(sYear, sReference, sTypeCode);
            lock (invoices)
            {
                invoices[sKey] = invoice;
                qrCodes[sKey] = sQr;
            }
            Reply(response, 200, new JObject { ["status"] = "Accepted", ["ReferenceNumber"] = sReference });
        }

        private void SendInvoice(HttpListenerRequest request, HttpListenerResponse response)
        {
            string sKey = Key(request.QueryString["financialyear"], request.QueryString["ref_nm"], request.QueryString["invoicetypecode"]);
            JObject invoice;
            string sQr;
            lock (invoices)
            {
                invoices.TryGetValue(sKey, out invoice);
                qrCodes.TryGetValue(sKey, out sQr);
            }
            if (invoice == null)
            {
                Reply(response, 404, new JObject { ["error"] = "invoice not found" });
                return;
            }
            Reply(response, 200, new JObject
            {
                ["Invoice"] = new JObject
                {
                    ["TaxTotal"] = new JObject { ["TaxAmount"] = Text(invoice["LegalMonetaryTotal"]["LegalMonetaryTotal.TotalTaxAmount.InvoiceLineAmount"]) },
                    ["AdditionalDocumentReference"] = new JObject
                    {
                        ["QR"] = new JObject { ["Attachment"] = new JObject { ["EmbeddedDocumentBinaryObject"] = sQr } }
                    }
                }
            });
        }

        /// <summary>
        /// Base64 of TLV records: tag i + 1, one length byte, then the UTF-8 bytes of values[i].
        /// </summary>
        private static string Tlv(params string[] values)
        {
            MemoryStream stream = new MemoryStream();
            for (int i = 0; i < values.Length; i++)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(values[i]);
                stream.WriteByte((byte)(i + 1));
                stream.WriteByte((byte)bytes.Length);
                stream.Write(bytes, 0, bytes.Length);
            }
            return Convert.ToBase64String(stream.ToArray());
        }

        private static string Key(string sFinancialYear, string sReferenceNumber, string sInvoiceTypeCode)
        {
            return sFinancialYear + "|" + sReferenceNumber + "|" + sInvoiceTypeCode;
        }

        private static string Text(JToken token)
        {
            return token == null ? "" : Convert.ToString(token);
        }

        private static string Unescape(string sValue)
        {
            return Uri.UnescapeDataString(sValue.Replace('+', ' '));
        }

        private static string ReadBody(HttpListenerRequest request)
        {
            using (StreamReader reader = new StreamReader(request.InputStream, request.ContentEncoding))
            {
                return reader.ReadToEnd();
            }
        }

        private static void Reply(HttpListenerResponse response, int iStatus, JObject body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            response.StatusCode = iStatus;
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
