// Stand-in for the LANDENEX e-invoicing service, which cannot be reached from here. It does the
// service's work for the calls the library makes: it issues OAuth tokens for the client it was
// started with, stores posted invoices and computes their QR codes, and returns them, as JSON
// or as a one-page PDF that it writes itself. Every value it answers with comes from what was
// posted.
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
            else if (request.HttpMethod == "GET" && sPath.EndsWith("/pdf"))
            {
                SendPdf(request, response);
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
            // Tokens stay valid until the stub stops, even though this reply gives expires_in
            // 3600. Under OAuth 2.0 that value is a lifetime in seconds, so a client that honours
            // it would fetch a new token after an hour, while this stub would still accept the old
            // one.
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

        /// <summary>
        /// The stored invoice that the query names, in either form of query the service takes.
        /// </summary>
        private JObject Lookup(HttpListenerRequest request, out string sQr)
        {
            string sKey = Key(request.QueryString["financialyear"],
                request.QueryString["ref_nm"] ?? request.QueryString["referencenumber"],
                request.QueryString["invoicetypecode"] ?? request.QueryString["invoicetypecodeprimary"]);
            JObject invoice;
            lock (invoices)
            {
                invoices.TryGetValue(sKey, out invoice);
                qrCodes.TryGetValue(sKey, out sQr);
            }
            return invoice;
        }

        private void SendInvoice(HttpListenerRequest request, HttpListenerResponse response)
        {
            string sQr;
            JObject invoice = Lookup(request, out sQr);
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

        private void SendPdf(HttpListenerRequest request, HttpListenerResponse response)
        {
            string sQr;
            JObject invoice = Lookup(request, out sQr);
            if (invoice == null)
            {
                Reply(response, 404, new JObject { ["error"] = "invoice not found" });
                return;
            }
            byte[] bytes = Pdf(
                "Invoice: " + Text(invoice["InvoiceID"]),
                "Reference: " + Text(invoice["ReferenceNumber"]),
                "Seller: " + Text(invoice["AccountingSupplierParty"]["AccountingSupplierParty.PartyLegalEntity"]["AccountingSupplierParty.RegistrationName"]),
                "Buyer: " + Text(invoice["AccountingCustomerParty"]["PartyTaxScheme"]["PartyLegalEntity"]["RegistrationName"]),
                "Lines: " + ((JArray)invoice["InvoiceLine"]).Count,
                "Payable amount: " + Text(invoice["LegalMonetaryTotal"]["LegalMonetaryTotal.PayableAmount.InvoiceLineAmount"]) + " " + Text(invoice["DocumentCurrencyCode"]));
            Send(response, 200, "application/pdf", bytes);
        }

        /// <summary>
        /// A one-page PDF with one line of Helvetica text for each of the given lines.
        /// </summary>
        private static byte[] Pdf(params string[] lines)
        {
            StringBuilder text = new StringBuilder("BT /F1 14 Tf 72 770 Td 22 TL");
            foreach (string sLine in lines)
            {
                text.Append(" (").Append(sLine.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*");
            }
            text.Append(" ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            StringBuilder xref = new StringBuilder("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            for (int i = 0; i < objects.Length; i++)
            {
                xref.Append(pdf.Length.ToString("D10")).Append(" 00000 n \n");
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int iXref = pdf.Length;
            pdf.Append(xref).Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + iXref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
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
            Send(response, iStatus, "application/json", Encoding.UTF8.GetBytes(body.ToString(Formatting.None)));
        }

        private static void Send(HttpListenerResponse response, int iStatus, string sContentType, byte[] bytes)
        {
            response.StatusCode = iStatus;
            response.ContentType = sContentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
