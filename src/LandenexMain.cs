/*
 * Turns invoice data handed over as XML files into a JSON e-invoice, submits it to a remote
 * service and returns the QR text the service generates for it. A second entry point downloads the
 * invoice PDF instead. Each input file is parsed into a DataSet and then deleted. Several columns
 * hold further XML text, which LoadXmlColumnToDataSet re-parses so that GenerateLandenexPostData
 * can fill the nested object graph it serializes. Calls run in a fixed order: token request,
 * invoice POST, then QR or PDF GET, all using the same token. The public entry points return any
 * failure as the message string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net;
using System.Text;
using System.Xml;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Diagnostics;



namespace ObtaTo
{
    /// <summary>
    /// Holds no fields, so each call stands alone. The one shared effect is the process-wide TLS
    /// setting made while requesting a token.
    /// </summary>
    public class LandenexMain
    {
 
        /// <summary>
        /// Takes seven paths to XML files and consumes them: each is read, parsed and deleted in
        /// the fixed order below before anything is sent. The parameters file supplies the token
        /// and invoice URLs and the credentials. The header file supplies most invoice fields and
        /// also the three keys that identify the invoice when its QR is fetched.
        /// </summary>
        public async Task<string> GenerateLandenexResponse_AXAsync(string sRetailParamFilePath, string sHeaderFilePath, string sCompanyFilePath, string sCustomerFilePath, string sLineFilePath, string sDocumentLevelFilePath, string sLegalEntityFilePath)
        {
            // On success the result is the invoice's QR text that the service returns ("Success
            // Status Code False" when it refuses to return the invoice); any failure in reading,
            // parsing, deleting or sending returns the exception message instead.
            string sResult = string.Empty;
            // Everything, including the deletions and the network calls, sits inside this block. A
            // missing file, a missing column, an unparsable reply or an HTTP error therefore ends
            // in the catch below instead of leaving the method.
            try
            {
                //read Input Params file
                DataSet dsRetailParam = new DataSet();
                // The whole file is read into memory and parsed through a StringReader. A missing
                // path throws FileNotFoundException before this file is deleted.
                string xmlFile = System.IO.File.ReadAllText(sRetailParamFilePath);
                var paramReader = new StringReader(xmlFile);
                // ReadXml infers tables and columns from the element names. Only row 0 of the
                // first inferred table is read later, so the file must yield at least one table
                // with at least one row.
                dsRetailParam.ReadXml(paramReader);
                // Deletion happens only after a successful parse, one file at a time. If, say, the
                // header file fails to parse, the parameters file is already gone while the header
                // file and the five after it remain on disk.
                System.IO.File.Delete(sRetailParamFilePath);
                //End 


                //Read Header File
                DataSet dsHeader = new DataSet();
                // Row 0 of the header table feeds most scalar invoice fields. It also carries
                // columns whose values are XML text for the payee, tax representative, delivery,
                // shipping and payment means.
                xmlFile = System.IO.File.ReadAllText(sHeaderFilePath);
                var paramHeader = new StringReader(xmlFile);
                dsHeader.ReadXml(paramHeader);
                System.IO.File.Delete(sHeaderFilePath);
                //End 


                //Read Company File
                DataSet dsCompany = new DataSet();
                // Only row 0 of the company table is used. Its party, address, tax scheme, legal
                // entity and contact columns each hold an XML fragment that is parsed later.
                xmlFile = System.IO.File.ReadAllText(sCompanyFilePath);
                var paramCompany = new StringReader(xmlFile);
                dsCompany.ReadXml(paramCompany);
                System.IO.File.Delete(sCompanyFilePath);
                //End 

                //Read Customer File
                DataSet dsCustomer = new DataSet();
                // As with the company file, row 0 of the customer table holds XML fragments, and
                // one of them nests three more fragments of its own.
                xmlFile = System.IO.File.ReadAllText(sCustomerFilePath);
                var paramCustomer = new StringReader(xmlFile);
                dsCustomer.ReadXml(paramCustomer);
                System.IO.File.Delete(sCustomerFilePath);
                //End

                //Read Line File
                DataSet dsLine = new DataSet();
                // Unlike the single-row files, every row of this table becomes one invoice line.
                // Each row's InvLineItem column holds that line's item XML.
                xmlFile = System.IO.File.ReadAllText(sLineFilePath);
                var paramLine = new StringReader(xmlFile);
                dsLine.ReadXml(paramLine);
                System.IO.File.Delete(sLineFilePath);
                //End

                //Read DocumentLevel File
                DataSet dsDocumentLevel = new DataSet();
                // Every row here becomes one document-level allowance or charge. A table with zero
                // rows gives an empty list, but Tables[0] must still exist.
                xmlFile = System.IO.File.ReadAllText(sDocumentLevelFilePath);
                var paramDocument = new StringReader(xmlFile);
                dsDocumentLevel.ReadXml(paramDocument);
                System.IO.File.Delete(sDocumentLevelFilePath);
                //End


                //Read LegalEntity File                
                DataSet dsLegalMonetaryTotal = new DataSet();
                // Despite the parameter name, this file supplies the monetary totals, and only its
                // row 0 is read.
                xmlFile = System.IO.File.ReadAllText(sLegalEntityFilePath);
                var paramLegalMonetaryTotal = new StringReader(xmlFile);
                dsLegalMonetaryTotal.ReadXml(paramLegalMonetaryTotal);
                System.IO.File.Delete(sLegalEntityFilePath);
                //End 

                //Submit the invoice and fetch back its QR
                string sLANDENEXTOKENURL = Convert.ToString(dsRetailParam.Tables[0].Rows[0]["LANDENEXTOKENURL"]);
                string sLANDENEXCLIENTID = Convert.ToString(dsRetailParam.Tables[0].Rows[0]["LANDENEXCLIENTID"]);
                string sLANDENEXCLIENTSECRET = Convert.ToString(dsRetailParam.Tables[0].Rows[0]["LANDENEXCLIENTSECRET"]);
                // The invoice URL is used twice: as the POST target and as the prefix of the QR
                // query. It must therefore already end in '?' or '&' for the query built in
                // GenerateQRAsync to be well formed.
                string sLANDENEXINVOICEURL = Convert.ToString(dsRetailParam.Tables[0].Rows[0]["LANDENEXINVOICEURL"]);

                // The JSON body is built before any network call. A missing column in any input
                // fails here, before a token is requested or anything is submitted.
                string sPostData = GenerateLandenexPostData(dsHeader, dsCompany, dsCustomer, dsLine, dsDocumentLevel, dsLegalMonetaryTotal);
                // The token must come first, because its access_token is the bearer credential for
                // both the submission and the QR request.
                LANDENEXApiResponse tokenResponse = await GenerateLandenexTokenAsync(sLANDENEXTOKENURL, sLANDENEXCLIENTID, sLANDENEXCLIENTSECRET).ConfigureAwait(false);
                // The raw token reply is parsed as JSON. If it lacks access_token,
                // token.access_token is null. A reply of JSON null leaves token itself null, and
                // the next line then throws.
                LANDENEXToken token = JsonConvert.DeserializeObject<LANDENEXToken>(tokenResponse.results);
                // The reply body and status are discarded. Success is taken from the absence of an
                // exception, since an error status makes GetResponseAsync throw a WebException.
                await GenerateLandenexInvoiceAsync(sLANDENEXINVOICEURL, token.access_token, sPostData).ConfigureAwait(false);

                // The QR lookup uses the same three header values that went into the posted JSON,
                // so the service finds the invoice just submitted. Example: type T1, year Y1 and
                // reference R1 give the query financialyear=Y1&ref_nm=R1&invoicetypecode=T1.
                sResult = await GenerateQRAsync(sLANDENEXINVOICEURL, token.access_token,
                    Convert.ToString(dsHeader.Tables[0].Rows[0]["InvoiceTypeCode"]),
                    Convert.ToString(dsHeader.Tables[0].Rows[0]["FinancialYear"]),
                    Convert.ToString(dsHeader.Tables[0].Rows[0]["ReferenceNumber"])).ConfigureAwait(false);
                //End 
            }
            catch (Exception e)
            {

                // Any failure replaces the result with the exception text, so a caller can tell an
                // error from QR text only by its content. For a WebException this is the exception
                // message, not the service's error body.
                sResult = e.Message;
            }

            return sResult;

        }

        /// <summary>
        /// Fetches the PDF of an already submitted invoice, identified by type, financial year and
        /// reference, and writes it to sPdfGeneratePath. Only the parameters file is consumed and
        /// deleted here; the identifying values arrive as plain arguments.
        /// </summary>
        public async Task<string> GenerateLandenexPDF_AXAsync(string sRetailParamFilePath, string sinvoicetypecode, string sfinancialyear, string sref_nm, string sPdfGeneratePath)
        {
            // Returns what GeneratePDFV2Async returns, or the exception message on any failure.
            string sResult = string.Empty;
            try
            {
                //read Input Params file
                DataSet dsRetailParam = new DataSet();
                string xmlFile = System.IO.File.ReadAllText(sRetailParamFilePath);
                var paramReader = new StringReader(xmlFile);
                dsRetailParam.ReadXml(paramReader);
                // As in GenerateLandenexResponse_AXAsync, the parameters file is deleted before
                // the token request, so a failed token call still leaves it removed.
                System.IO.File.Delete(sRetailParamFilePath);
                //End 

                LANDENEXApiResponse tokenResponse = await GenerateLandenexTokenAsync(
                    Convert.ToString(dsRetailParam.Tables[0].Rows[0]["LANDENEXTOKENURL"]),
                    Convert.ToString(dsRetailParam.Tables[0].Rows[0]["LANDENEXCLIENTID"]),
                    Convert.ToString(dsRetailParam.Tables[0].Rows[0]["LANDENEXCLIENTSECRET"])).ConfigureAwait(false);
                // Token parsing is the same as on the invoice path. A new token is requested on
                // every call; none is kept between calls.
                LANDENEXToken token = JsonConvert.DeserializeObject<LANDENEXToken>(tokenResponse.results);

                // LANDENEXPDFURL is read only here, so the parameters file for this path needs
                // that column as well as the three token columns. A missing column throws, and its
                // message is returned.
                sResult = await GeneratePDFV2Async(Convert.ToString(dsRetailParam.Tables[0].Rows[0]["LANDENEXPDFURL"]), token.access_token,
                    sinvoicetypecode, sfinancialyear, sref_nm, sPdfGeneratePath).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // A WebException from the token request, a failed file write, a failed
                // Process.Start or a missing column all end here.
                sResult = e.Message;
            }

            return sResult;
        }


        /// <summary>
        /// Requests an access token with the OAuth 2.0 client-credentials grant, sending the id and
        /// secret in a form-encoded body. Returns the raw reply text and its HTTP status for the
        /// caller to parse.
        /// </summary>
        private async Task<LANDENEXApiResponse> GenerateLandenexTokenAsync(string sLANDENEXTOKENURL, string sLANDENEXCLIENTID, string sLANDENEXCLIENTSECRET)
        {
            LANDENEXApiResponse landeNexApiResponse = new LANDENEXApiResponse();


            // This assignment is process-wide. It applies to later HttpWebRequest connections in
            // the process, such as the invoice POST, and not just to this token request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(sLANDENEXTOKENURL);
            httpRequest.Method = "POST";

            // Example: id A and secret B give the body
            // grant_type=client_credentials&client_id=A&client_secret=B. The values are inserted
            // as given, without form encoding.
            string postData = $"grant_type=client_credentials&client_id={sLANDENEXCLIENTID}&client_secret={sLANDENEXCLIENTSECRET}";
            ASCIIEncoding encoding = new ASCIIEncoding();
            // ASCII encoding writes one byte per character and turns any non-ASCII character into
            // '?', so the byte count below equals the string length.
            byte[] bodyBytes = encoding.GetBytes(postData);

            httpRequest.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must be set before the request stream is opened, and it must match the
            // number of bytes written.
            httpRequest.ContentLength = bodyBytes.Length;

            // Disposing the stream completes the body, and only then is the response requested
            // below.
            using (Stream newStream = await httpRequest.GetRequestStreamAsync().ConfigureAwait(false))
            {
                newStream.Write(bodyBytes, 0, bodyBytes.Length);
            }

            // An error status throws a WebException here, so the status stored below always
            // belongs to a reply that did not fail.
            HttpWebResponse response = await httpRequest.GetResponseAsync().ConfigureAwait(false) as HttpWebResponse;


            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
            {
                // The body is read in full as text, and parsing it is left to the caller.
                landeNexApiResponse.results = await sr.ReadToEndAsync().ConfigureAwait(false);
                landeNexApiResponse.StatusCode = (int)response.StatusCode;
            }

            return landeNexApiResponse;
        }


        /// <summary>
        /// Posts the serialized invoice JSON with the token as a bearer credential and returns the
        /// reply text and status. GenerateLandenexResponse_AXAsync does not inspect what it
        /// returns.
        /// </summary>
        private async Task<LANDENEXApiResponse> GenerateLandenexInvoiceAsync(string sLANDENEXINVOICEURL, string sToken, string sPostData)
        {
            LANDENEXApiResponse landeNexApiResponse = new LANDENEXApiResponse();
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(sLANDENEXINVOICEURL);
            httpRequest.Method = "POST";
            httpRequest.ContentType = "application/json";
            // The header value is 'Bearer ' followed by the raw token text.
            httpRequest.Headers.Add("Authorization", "Bearer " + sToken);

            // UTF-8 keeps non-ASCII invoice text intact. ContentLength counts bytes, not
            // characters, so a value such as 'é' adds 2 bytes for 1 character.
            byte[] bodyBytes = Encoding.UTF8.GetBytes(sPostData);
            httpRequest.ContentLength = bodyBytes.Length;

            // The stream must be closed before GetResponseAsync is awaited, and the using block
            // makes sure it is.
            using (Stream newStream = await httpRequest.GetRequestStreamAsync().ConfigureAwait(false))
            {
                newStream.Write(bodyBytes, 0, bodyBytes.Length);
            }

            // As in the token request, an error status throws a WebException here.
            HttpWebResponse response = await httpRequest.GetResponseAsync().ConfigureAwait(false) as HttpWebResponse;

            // The whole reply is read and the reader is disposed, which also closes the response
            // stream.
            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
            {
                landeNexApiResponse.results = await sr.ReadToEndAsync().ConfigureAwait(false);
                landeNexApiResponse.StatusCode = (int)response.StatusCode;
            }

            return landeNexApiResponse;
        }



        /// <summary>
        /// Fetches the stored invoice by its three keys and extracts the QR text from the reply's
        /// AdditionalDocumentReference. A non-success status yields a fixed text instead of an
        /// exception.
        /// </summary>
        private async Task<string> GenerateQRAsync(string sLANDENEXINVOICEURL, string sToken, string sinvoicetypecode, string sfinancialyear, string sref_nm)
        {
            string sResult = string.Empty;
            // The keys are appended with no separator before the first, so the URL must end in '?'
            // or '&', and the values are not escaped. Example: base 'X?' with year Y1, reference
            // R1 and type T1 gives 'X?financialyear=Y1&ref_nm=R1&invoicetypecode=T1'.
            string apiUrl = sLANDENEXINVOICEURL + "financialyear=" + sfinancialyear + "&ref_nm=" + sref_nm + "&invoicetypecode=" + sinvoicetypecode;

            using (var httpClient = new HttpClient())
            {
                // new Uri throws UriFormatException unless apiUrl is absolute. Because GetAsync
                // receives the same absolute URL, BaseAddress does not change where the request
                // goes.
                httpClient.BaseAddress = new Uri(apiUrl);
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", sToken);
                // Unlike HttpWebRequest, HttpClient does not throw on an error status, so the
                // check below decides the outcome. Connection failures and timeouts still throw.
                var response = await httpClient.GetAsync(apiUrl).ConfigureAwait(false);
                // Any 2xx status counts as success.
                if (response.IsSuccessStatusCode)
                {
                    var jsonString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // The replacement is textual over the whole reply, keys and values alike.
                    // 'TaxAmount' becomes '_TaxAmount' and 'TotalTaxAmount' becomes
                    // 'Total_TaxAmount', so deserialization binds against the renamed keys.
                    string newJsonStr = jsonString.Replace("TaxAmount", "_TaxAmount");
                    LandenexIntegrationResponse.InvoiceResponse invoiceResp = Newtonsoft.Json.JsonConvert.DeserializeObject<LandenexIntegrationResponse.InvoiceResponse>(newJsonStr);
                    // Every object in this chain must be present in the reply, or
                    // NullReferenceException is thrown and the public caller returns its message.
                    // If only the last property is absent, the result is null.
                    sResult = invoiceResp.Invoice.AdditionalDocumentReference.QR.Attachment.EmbeddedDocumentBinaryObject;
                   
                }
                else
                {
                    // The fixed text is assigned first. If the error body is not valid JSON, the
                    // deserialization below throws, and the caller returns that exception's
                    // message instead.
                    sResult = "Success Status Code False";
                    var responseStr = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    ErrorResponse error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(responseStr);
                   
                }

            }
            return sResult;
        }



        /// <summary>
        /// Downloads the invoice PDF by its three keys, writes it to sPdfGeneratePath and then
        /// passes that path to Process.Start. The return value is empty on success and a fixed text
        /// on an error status.
        /// </summary>
        private async Task<string> GeneratePDFV2Async(string sLANDENEXINVOICEURL, string sToken, string sinvoicetypecode, string sfinancialyear, string sref_nm, string sPdfGeneratePath)
        {
            string sResult = "";
            // The parameter order differs from GenerateQRAsync. As there, the URL must already
            // end in '?' or '&', and the values are not escaped.
            string apiUrl = sLANDENEXINVOICEURL + "invoicetypecode=" + sinvoicetypecode + "&financialyear=" + sfinancialyear + "&ref_nm=" + sref_nm;

            using (var httpClient = new HttpClient())
            {
                // As in GenerateQRAsync, the absolute URL passed to GetAsync decides the target,
                // and a relative or malformed URL makes new Uri throw.
                httpClient.BaseAddress = new Uri(apiUrl);
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", sToken);
                // Connection failures and timeouts throw here and reach the catch in
                // GenerateLandenexPDF_AXAsync.
                var response = await httpClient.GetAsync(apiUrl).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    // The folder of the given path must already exist; a file already there is
                    // overwritten.
                    // If the response has no Content-Type header, this throws. A successful
                    // response that is not a PDF writes nothing and still returns an empty string.
                    if (response.Content.Headers.ContentType.MediaType == "application/pdf")
                    {
                        // The whole body is buffered in memory before it is written.
                        byte[] pdfBytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        File.WriteAllBytes(sPdfGeneratePath, pdfBytes);
                        // Process.Start runs only after the file is fully written. If it throws,
                        // the file stays on disk and the caller returns the exception message.
                        Process.Start(sPdfGeneratePath);
                    }

                }
                else
                {
                    // As in GenerateQRAsync, an error body that is not JSON throws before this
                    // text can be returned.
                    sResult = "Success Status Code False";
                    var responseStr = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    ErrorResponse error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(responseStr);

                }


            }
            return sResult;
        }

        /// <summary>
        /// Maps the six parsed inputs onto one LandenexJsonData_Root graph and serializes it.
        /// Single-record sections read row 0 of their table, while document-level allowances and
        /// invoice lines take one entry per row. Sections stored as XML text in a column are parsed
        /// with LoadXmlColumnToDataSet, sometimes two or three levels deep. Every value is copied
        /// as a string through Convert.ToString, so numbers and dates pass through exactly as they
        /// appear in the XML.
        /// </summary>
        private string   GenerateLandenexPostData(DataSet dsHeader, DataSet dsCompany, DataSet dsCustomer, DataSet dsInvLine, DataSet dsDocumentLevel, DataSet dsLegalMonetaryTotal)
        {
            LandenexJsonData_Root root = new LandenexJsonData_Root();
            // Each header column named below must exist, or the indexer throws ArgumentException
            // and the build stops. A null cell yields an empty string.
            root.ReferenceNumber = Convert.ToString(dsHeader.Tables[0].Rows[0]["ReferenceNumber"]);
            root.FinancialYear = Convert.ToString(dsHeader.Tables[0].Rows[0]["FinancialYear"]);
            root.Edelivery = Convert.ToString(dsHeader.Tables[0].Rows[0]["Edelivery"]);
            root.CustomizationID = Convert.ToString(dsHeader.Tables[0].Rows[0]["CustomizationID"]);
            root.InvoiceID = Convert.ToString(dsHeader.Tables[0].Rows[0]["InvoiceID"]);
            root.IssueDate = Convert.ToString(dsHeader.Tables[0].Rows[0]["IssueDate"]);
            root.DueDate = Convert.ToString(dsHeader.Tables[0].Rows[0]["DueDate"]);
            root.InvoiceTypeCode = Convert.ToString(dsHeader.Tables[0].Rows[0]["InvoiceTypeCode"]);
            root.ProfileID = Convert.ToString(dsHeader.Tables[0].Rows[0]["ProfileID"]);
            root.Note = Convert.ToString(dsHeader.Tables[0].Rows[0]["Note"]);
            root.SalesType = Convert.ToString(dsHeader.Tables[0].Rows[0]["SalesType"]);
            root.Cashier = Convert.ToString(dsHeader.Tables[0].Rows[0]["Cashier"]);
            root.DocumentCurrencyCode = Convert.ToString(dsHeader.Tables[0].Rows[0]["DocumentCurrencyCode"]);
            root.VATCurrencyCode = Convert.ToString(dsHeader.Tables[0].Rows[0]["VATCurrencyCode"]);
            root.AccountingCost = Convert.ToString(dsHeader.Tables[0].Rows[0]["AccountingCost"]);
            root.BuyerReference = Convert.ToString(dsHeader.Tables[0].Rows[0]["BuyerReference"]);
            // Column names containing dots are the inferred XML element names, such as an
            // InvoicePeriod.StartDate element in the header record.
            root.InvoicePeriodStartDate = Convert.ToString(dsHeader.Tables[0].Rows[0]["InvoicePeriod.StartDate"]);
            root.InvoicePeriodEndDate = Convert.ToString(dsHeader.Tables[0].Rows[0]["InvoicePeriod.EndDate"]);
            root.Invoicetransactiontypecode  = Convert.ToString(dsHeader.Tables[0].Rows[0]["Invoicetransactiontypecode"]);
            root.InvoiceSubTypeCode = Convert.ToString(dsHeader.Tables[0].Rows[0]["InvoiceSubTypeCode"]);
            root.VATScheme = Convert.ToString(dsHeader.Tables[0].Rows[0]["VATScheme"]);
            root.ThirdPartyInvoice = Convert.ToString(dsHeader.Tables[0].Rows[0]["ThirdPartyInvoice"]);
            root.NominalInvoice = Convert.ToString(dsHeader.Tables[0].Rows[0]["NominalInvoice"]);
            root.ECMGSTIN = Convert.ToString(dsHeader.Tables[0].Rows[0]["ECMGSTIN"]);
            root.IGSTonIntra = Convert.ToString(dsHeader.Tables[0].Rows[0]["IGSTonIntra"]);
            root.ExportInvoice = Convert.ToString(dsHeader.Tables[0].Rows[0]["ExportInvoice"]);
            root.ReversechargeApplicable = Convert.ToString(dsHeader.Tables[0].Rows[0]["ReversechargeApplicable"]);
            root.SummaryInvoice = Convert.ToString(dsHeader.Tables[0].Rows[0]["SummaryInvoice"]);
            root.SelfBilledinvoice = Convert.ToString(dsHeader.Tables[0].Rows[0]["SelfBilledinvoice"]);
            root.VATtaxpointdate = Convert.ToString(dsHeader.Tables[0].Rows[0]["VATtaxpointdate"]);
            root.PrincipleID = Convert.ToString(dsHeader.Tables[0].Rows[0]["PrincipleID"]);
            root.BeneficiaryID = Convert.ToString(dsHeader.Tables[0].Rows[0]["BeneficiaryID"]);
            root.ExchangeRate = Convert.ToString(dsHeader.Tables[0].Rows[0]["ExchangeRate"]);
            root.Taxaccountingcurrency = Convert.ToString(dsHeader.Tables[0].Rows[0]["Taxaccountingcurrency"]);
            root.Purchaseorderreference = Convert.ToString(dsHeader.Tables[0].Rows[0]["Purchaseorderreference"]);
            root.Salesorderreference = Convert.ToString(dsHeader.Tables[0].Rows[0]["Salesorderreference"]);
            root.Despatchadvicereference = Convert.ToString(dsHeader.Tables[0].Rows[0]["Despatchadvicereference"]);
            root.Receivingadvicereference = Convert.ToString(dsHeader.Tables[0].Rows[0]["Receivingadvicereference"]);
            root.Customsreferencenumber = Convert.ToString(dsHeader.Tables[0].Rows[0]["Customsreferencenumber"]);
            root.FrequencyofBilling = Convert.ToString(dsHeader.Tables[0].Rows[0]["FrequencyofBilling"]);

            //START BillingReference DETAILS

            List<BillingReference> BillingReferenceDetails = new List<BillingReference>();
            // BillingReference always carries exactly one entry with empty fields, and nothing
            // from the inputs is mapped into it.
            BillingReference BillingReferenceDetail = new BillingReference
            {
                BillingReferenceInvoiceDocumentReferenceID = "",
                BillingReferenceInvoiceDocumentReferenceIssueDate = "",
                Creditnotereasoncode = ""
            };

            BillingReferenceDetails.Add(BillingReferenceDetail);

            root.BillingReference = BillingReferenceDetails;

            //END BillingReference DETAILS

            //START ContractDocumentReference DETAILS

            List<ContractDocumentReference> ContractDocumentReferenceDetails = new List<ContractDocumentReference>();
            // A single contract reference is filled from header columns, and the list never holds
            // more than this one entry.
            ContractDocumentReference ContractDocumentReferenceDetail = new ContractDocumentReference
            {
                ContractDocumentReferenceNumber = Convert.ToString(dsHeader.Tables[0].Rows[0]["ContractDocumentReference.Number"]),
                ContractValue = Convert.ToString(dsHeader.Tables[0].Rows[0]["ContractValue"]),
                ReceiptAdviceRefr = Convert.ToString(dsHeader.Tables[0].Rows[0]["ReceiptAdviceRefr"]),
                ReceiptAdviceDate = Convert.ToString(dsHeader.Tables[0].Rows[0]["ReceiptAdviceDate"]),
                LotReference = Convert.ToString(dsHeader.Tables[0].Rows[0]["LotReference"]),
                ProjectReference = Convert.ToString(dsHeader.Tables[0].Rows[0]["ProjectReference"]),
                POReferenceNumber = Convert.ToString(dsHeader.Tables[0].Rows[0]["POReferenceNumber"]),
                POReferenceDate = Convert.ToString(dsHeader.Tables[0].Rows[0]["POReferenceDate"])
            };

            ContractDocumentReferenceDetails.Add(ContractDocumentReferenceDetail);

            root.ContractDocumentReference = ContractDocumentReferenceDetails;

            //END ContractDocumentReference DETAILS


            List<AdditionalDocumentDetails> additionalDocumentDetails = new List<AdditionalDocumentDetails>();
            // Likewise, a single additional-document entry comes from the header.
            // EmbeddedDocumentBinaryObject is passed through unchanged, as the header holds it.
            AdditionalDocumentDetails additionalDocumentDetail = new AdditionalDocumentDetails
            {
                AdditionalDocumentReferenceID = Convert.ToString(dsHeader.Tables[0].Rows[0]["AdditionalDocumentReferenceID"]),
                SchemeID = Convert.ToString(dsHeader.Tables[0].Rows[0]["SchemeID"]),
                DocumentTypecode = Convert.ToString(dsHeader.Tables[0].Rows[0]["DocumentTypecode"]),
                DocumentDescription = Convert.ToString(dsHeader.Tables[0].Rows[0]["DocumentDescription"]),
                EmbeddedDocumentBinaryObject = Convert.ToString(dsHeader.Tables[0].Rows[0]["EmbeddedDocumentBinaryObject"]),
                mimeCode = Convert.ToString(dsHeader.Tables[0].Rows[0]["mimeCode"]),
                FileName = Convert.ToString(dsHeader.Tables[0].Rows[0]["FileName"]),

                ExternalReferenceID = Convert.ToString(dsHeader.Tables[0].Rows[0]["ExternalReferenceID"])
            };


            additionalDocumentDetails.Add(additionalDocumentDetail);

            root.AdditionalDocumentDetails = additionalDocumentDetails;


            // Each company column holds a separate XML fragment, and row 0 of each parsed
            // fragment's first table supplies one part of the supplier party. An empty cell makes
            // LoadXml throw, and a missing column makes the indexer throw.
            DataSet dsAccountingSupplierParty = LoadXmlColumnToDataSet(Convert.ToString(dsCompany.Tables[0].Rows[0]["ActngSuplPartyParty"]));
            DataSet dsAccountingSupplierPartyPostalAddress = LoadXmlColumnToDataSet(Convert.ToString(dsCompany.Tables[0].Rows[0]["ActngSuplPartyPostalAddress"]));
            DataSet dsAccountingSupplierPartyPartyTaxScheme = LoadXmlColumnToDataSet(Convert.ToString(dsCompany.Tables[0].Rows[0]["ActngSuplPartyPartyTaxScheme"]));
            DataSet dsAccountingSupplierPartyPartyLegalEntity = LoadXmlColumnToDataSet(Convert.ToString(dsCompany.Tables[0].Rows[0]["ActngSuplPartyPartyLegalEntity"]));
            DataSet dsAccountingSupplierPartyContact = LoadXmlColumnToDataSet(Convert.ToString(dsCompany.Tables[0].Rows[0]["ActSupplierPartyContact"]));


            // The supplier's code, endpoint, identification and name all come from the party
            // fragment. Address, tax scheme, legal entity and contact each come from their own
            // fragment.
            Accountingsupplierparty accountingSupplierParty = new Accountingsupplierparty
            {

                AccountingSupplierPartySellerCode = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["AccountingSupplierParty.SellerCode"]),

                AccountingSupplierPartyEndpointID = new AccountingSupplierPartyEndpointID
                {
                    AccountingSupplierPartyschemeID = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["AccountingSupplierParty.schemeID"]),
                    AccountingSupplierPartySellerElectronicAddress = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["AccountingSupplierParty.SellerElectronicAddress"])
                },
                AccountingSupplierPartyPartyIdentification = new AccountingSupplierPartyPartyIdentification
                {
                    AccountingSupplierPartyID = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["AccountingSupplierParty.ID"]),
                    AccountingSupplierPartyIdentifierType = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["AccountingSupplierParty.IdentifierType"]),
                    Selleridentifier = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["Selleridentifier"]),
                    SellerSchemeidentifier = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["SellerSchemeidentifier"]),
                    SellerLegalSchemeIdentifier = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["SellerLegalSchemeIdentifier"]),
                    SellerLegalRegistrationType = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["SellerLegalRegistrationType"]),
                    SellerCommercialorTradelicense = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["SellerCommercialorTradelicense"]),
                    SellerEmiratesID = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["SellerEmiratesID"]),
                    SellerPassport = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["SellerPassport"]),
                    SellerCabinetDecision = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["SellerCabinetDecision"]),
                    SellerAuthorityname = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["SellerAuthorityname"]),
                    SellerPassportIssuingCountrycode = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["SellerPassportIssuingCountrycode"])
                },
                AccountingSupplierPartyPartyName = new AccountingSupplierPartyPartyName
                {

                    AccountingSupplierPartyName = Convert.ToString(dsAccountingSupplierParty.Tables[0].Rows[0]["AccountingSupplierParty.Name"])
                },
                AccountingSupplierPartyPostalAddress = new AccountingsupplierpartyPostaladdress
                {
                    AccountingSupplierPartyStreetName = Convert.ToString(dsAccountingSupplierPartyPostalAddress.Tables[0].Rows[0]["AccountingSupplierParty.StreetName"]),
                    AccountingSupplierPartyAdditionalStreetName = Convert.ToString(dsAccountingSupplierPartyPostalAddress.Tables[0].Rows[0]["AccountingSupplierParty.AdditionalStreetName"]),
                    AccountingSupplierPartyCityName = Convert.ToString(dsAccountingSupplierPartyPostalAddress.Tables[0].Rows[0]["AccountingSupplierParty.CityName"]),
                    AccountingSupplierPartyCitySubdivisionName = Convert.ToString(dsAccountingSupplierPartyPostalAddress.Tables[0].Rows[0]["AccountingSupplierParty.CitySubdivisionName"]),
                    AccountingSupplierPartyPostalZone = Convert.ToString(dsAccountingSupplierPartyPostalAddress.Tables[0].Rows[0]["AccountingSupplierParty.PostalZone"]),
                    AccountingSupplierPartyCountry = new AccountingsupplierpartyCountry
                    {
                        AccountingSupplierPartyIdentificationCode = Convert.ToString(dsAccountingSupplierPartyPostalAddress.Tables[0].Rows[0]["AccountingSupplierParty.IdentificationCode"])
                    }
                },
                AccountingSupplierPartyTaxScheme = new AccountingsupplierpartyTaxscheme
                {

                    SellerTaxidentifier = Convert.ToString(dsAccountingSupplierPartyPartyTaxScheme.Tables[0].Rows[0]["SellerTaxidentifier"]),
                    AccountingSupplierPartyID = Convert.ToString(dsAccountingSupplierPartyPartyTaxScheme.Tables[0].Rows[0]["AccountingSupplierParty.ID"])


                },

                AccountingSupplierPartyPartyLegalEntity = new AccountingsupplierpartyPartylegalentity
                {
                    AccountingSupplierPartyRegistrationName = Convert.ToString(dsAccountingSupplierPartyPartyLegalEntity.Tables[0].Rows[0]["AccountingSupplierParty.RegistrationName"]),
                    AccountingSupplierPartyCompanyID = Convert.ToString(dsAccountingSupplierPartyPartyLegalEntity.Tables[0].Rows[0]["AccountingSupplierParty.CompanyID"])
                },

                AccountingSupplierPartyContact = new AccountingsupplierpartyContact
                {
                    AccountingSupplierPartyName = Convert.ToString(dsAccountingSupplierPartyContact.Tables[0].Rows[0]["AccountingSupplierParty.Name"]),
                    AccountingSupplierPartyTelephone = Convert.ToString(dsAccountingSupplierPartyContact.Tables[0].Rows[0]["AccountingSupplierParty.Telephone"]),
                    AccountingSupplierPartyEmailID = Convert.ToString(dsAccountingSupplierPartyContact.Tables[0].Rows[0]["AccountingSupplierParty.EmailID"])
                }

            };

            root.AccountingSupplierParty = accountingSupplierParty;


            // Customer data is nested more deeply. The tax-scheme fragment holds three XML columns
            // of its own, so it must be parsed before the three fragments read from its row 0 just
            // below.
            DataSet dsAccountingCustomerParty = LoadXmlColumnToDataSet(Convert.ToString(dsCustomer.Tables[0].Rows[0]["ActngCustomerPartyParty"]));
            DataSet dsAccountingCustomerPartyPostalAddress = LoadXmlColumnToDataSet(Convert.ToString(dsCustomer.Tables[0].Rows[0]["ActngCustomerPartyPostalAddress"]));
            DataSet dsAccountingCustomerPartyPartyTaxScheme = LoadXmlColumnToDataSet(Convert.ToString(dsCustomer.Tables[0].Rows[0]["ActngCustomerPartyPartyTaxScheme"]));
            DataSet dsCustomerPartyTaxScheme = LoadXmlColumnToDataSet(Convert.ToString(dsAccountingCustomerPartyPartyTaxScheme.Tables[0].Rows[0]["CustPartTaxschemeTaxscheme"]));
            DataSet dsCustPartTaxschemePartyLegalEntity = LoadXmlColumnToDataSet(Convert.ToString(dsAccountingCustomerPartyPartyTaxScheme.Tables[0].Rows[0]["CustPartTaxschemePartyLegalEntity"]));
            DataSet dsCustPartTaxschemeContact = LoadXmlColumnToDataSet(Convert.ToString(dsAccountingCustomerPartyPartyTaxScheme.Tables[0].Rows[0]["CustPartTaxschemeContact"]));


            // PartyLegalEntity and Contact sit inside PartyTaxScheme here, whereas for the
            // supplier they sit beside the tax scheme.
            Accountingcustomerparty accountingcustomerparty = new Accountingcustomerparty
            {
                BuyerCode = Convert.ToString(dsAccountingCustomerParty.Tables[0].Rows[0]["BuyerCode"]),
                EndpointID = new Endpointid
                {
                    SchemeID = Convert.ToString(dsAccountingCustomerParty.Tables[0].Rows[0]["SchemeID"]),
                    BuyerElectronicAddress = Convert.ToString(dsAccountingCustomerParty.Tables[0].Rows[0]["BuyerElectronicAddress"])
                },
                PartyIdentification = new Partyidentification
                {
                    ID = Convert.ToString(dsAccountingCustomerParty.Tables[0].Rows[0]["ID"]),
                    BuyerSchemeidentifier = Convert.ToString(dsAccountingCustomerParty.Tables[0].Rows[0]["BuyerSchemeidentifier"])
                },
                PostalAddress = new Postaladdress
                {
                    StreetName = Convert.ToString(dsAccountingCustomerPartyPostalAddress.Tables[0].Rows[0]["StreetName"]),
                    AdditionalStreetName = Convert.ToString(dsAccountingCustomerPartyPostalAddress.Tables[0].Rows[0]["AdditionalStreetName"]),
                    CityName = Convert.ToString(dsAccountingCustomerPartyPostalAddress.Tables[0].Rows[0]["CityName"]),
                    CitySubdivisionName = Convert.ToString(dsAccountingCustomerPartyPostalAddress.Tables[0].Rows[0]["CitySubdivisionName"]),
                    PostalZone = Convert.ToString(dsAccountingCustomerPartyPostalAddress.Tables[0].Rows[0]["PostalZone"]),
                    Country = new Country
                    {
                        IdentificationCode = Convert.ToString(dsAccountingCustomerPartyPostalAddress.Tables[0].Rows[0]["IdentificationCode"])
                    }
                },
                PartyTaxScheme = new Partytaxscheme
                {
                    CompanyID = Convert.ToString(dsAccountingCustomerPartyPartyTaxScheme.Tables[0].Rows[0]["CompanyID"]),
                    TaxScheme = new Taxscheme
                    {
                        ID = Convert.ToString(dsCustomerPartyTaxScheme.Tables[0].Rows[0]["ID"]),
                        Buyerlegalregistrationidentifiertype = Convert.ToString (dsCustomerPartyTaxScheme.Tables[0].Rows[0]["Buyerlegalregistrationidentifiertype"]),
                        BuyerCommercialorTradelicense = Convert.ToString(dsCustomerPartyTaxScheme.Tables[0].Rows[0]["BuyerCommercialorTradelicense"]),
                       BuyerEmiratesID = Convert.ToString(dsCustomerPartyTaxScheme.Tables[0].Rows[0]["BuyerEmiratesID"]),
                       BuyerPassport = Convert.ToString(dsCustomerPartyTaxScheme.Tables[0].Rows[0]["BuyerPassport"]),
                       BuyerCabinetDecision = Convert.ToString(dsCustomerPartyTaxScheme.Tables[0].Rows[0]["BuyerCabinetDecision"]),
                       BuyerAuthorityName = Convert.ToString(dsCustomerPartyTaxScheme.Tables[0].Rows[0]["BuyerAuthorityName"]),
                       BuyerPassportIssuingCountrycode = Convert.ToString(dsCustomerPartyTaxScheme.Tables[0].Rows[0]["BuyerPassportIssuingCountrycode"])
                    },
                   PartyLegalEntity = new Partylegalentity
                   {
                        RegistrationName = Convert.ToString(dsCustPartTaxschemePartyLegalEntity.Tables[0].Rows[0]["RegistrationName"]),
                        CompanyID = new Companyid
                        {
                            schemeID = Convert.ToString(dsCustPartTaxschemePartyLegalEntity.Tables[0].Rows[0]["schemeID"]),
                            RegistrationIdentifier = Convert.ToString(dsCustPartTaxschemePartyLegalEntity.Tables[0].Rows[0]["RegistrationIdentifier"]),
                        }
                    },
                   Contact = new Contact
                   {
                        Name = Convert.ToString(dsCustPartTaxschemeContact.Tables[0].Rows[0]["Name"]),
                        Telephone = Convert.ToString(dsCustPartTaxschemeContact.Tables[0].Rows[0]["Telephone"]),
                        ElectronicEmail = Convert.ToString(dsCustPartTaxschemeContact.Tables[0].Rows[0]["ElectronicEmail"])
                    }

                }                
            };

            root.AccountingCustomerParty = accountingcustomerparty;

            // The payee comes from an XML column on the header row, not from a separate file.
            DataSet dsHeaderpayee = LoadXmlColumnToDataSet(Convert.ToString(dsHeader.Tables[0].Rows[0]["Headerpayee"]));
            Payee payee = new Payee
            {
                payeeidentifier = Convert.ToString(dsHeaderpayee.Tables[0].Rows[0]["Payeeidentifier"]),
                payeeidentifierSchemeIdentifier = Convert.ToString(dsHeaderpayee.Tables[0].Rows[0]["PayeeidentifierSchemeIdentifier"]),
                payeename = Convert.ToString(dsHeaderpayee.Tables[0].Rows[0]["Payeename"]),
                payeelegalRegistrationIdentifier = Convert.ToString(dsHeaderpayee.Tables[0].Rows[0]["PayeelegalRegistrationIdentifier"]),
                payeelegalRegistrationIdentifierSchemeIdentifier = Convert.ToString(dsHeaderpayee.Tables[0].Rows[0]["PayeelegalRegistrationIdentifierSchemeIdentifier"])
            };

            root.payee = payee;


            // One seller tax representative is built, with its address and VAT details all read
            // from row 0 of the same fragment.
            DataSet dsHeaderSellerTaxRepresentative = LoadXmlColumnToDataSet(Convert.ToString(dsHeader.Tables[0].Rows[0]["HeaderSellerTaxRepresentative"]));
            Sellertaxrepresentative sellertaxrepresentative = new Sellertaxrepresentative
            {
                Sellertaxrepresentativename = Convert.ToString(dsHeaderSellerTaxRepresentative.Tables[0].Rows[0]["Sellertaxrepresentativename"]),
                POSTALADDRESS = new Sellertaxrepresentativepostaladdress
                {
                    Taxrepresentativeaddressline1 = Convert.ToString(dsHeaderSellerTaxRepresentative.Tables[0].Rows[0]["Taxrepresentativeaddressline1"]),
                    Taxrepresentativeaddressline2 = Convert.ToString(dsHeaderSellerTaxRepresentative.Tables[0].Rows[0]["Taxrepresentativeaddressline2"]),
                    Taxrepresentativecity = Convert.ToString(dsHeaderSellerTaxRepresentative.Tables[0].Rows[0]["Taxrepresentativecity"]),
                    Taxrepresentativepostcode = Convert.ToString(dsHeaderSellerTaxRepresentative.Tables[0].Rows[0]["Taxrepresentativepostcode"]),
                    Taxrepresentativecountrysubdivision = Convert.ToString(dsHeaderSellerTaxRepresentative.Tables[0].Rows[0]["Taxrepresentativecountrysubdivision"]),
                    Taxrepresentativeaddressline3 = Convert.ToString(dsHeaderSellerTaxRepresentative.Tables[0].Rows[0]["Taxrepresentativeaddressline3"]),
                    Taxrepresentativecountrycode = Convert.ToString(dsHeaderSellerTaxRepresentative.Tables[0].Rows[0]["Taxrepresentativecountrycode"])
                },

                SellerTaxRepresentativeVAT = new Sellertaxrepresentativevat
                {
                    SellertaxrepresentativeVATidentifier = Convert.ToString(dsHeaderSellerTaxRepresentative.Tables[0].Rows[0]["SellertaxrepresentativeVATidentifier"]),
                    SellerRepVATschemeID = Convert.ToString(dsHeaderSellerTaxRepresentative.Tables[0].Rows[0]["SellerRepVATschemeID"])
                }
            };

            root.SellerTaxRepresentative = sellertaxrepresentative;

            // Delivery date, location, address and party all come from row 0 of the delivery
            // fragment.
            DataSet dsHeaderDeliveryDetail = LoadXmlColumnToDataSet(Convert.ToString(dsHeader.Tables[0].Rows[0]["HeaderDeliveryDetail"]));
            Delivery delivery = new Delivery
            {
                DeliveryActualDeliveryDate = Convert.ToString(dsHeaderDeliveryDetail.Tables[0].Rows[0]["Delivery.ActualDeliveryDate"]),
                DeliveryDeliveryLocation = new DeliveryDeliverylocation
                {
                    DeliveryName = Convert.ToString(dsHeaderDeliveryDetail.Tables[0].Rows[0]["Delivery.Name"]),
                    DeliveryID = new DeliveryID
                    {
                        DeliveryschemeID = Convert.ToString(dsHeaderDeliveryDetail.Tables[0].Rows[0]["Delivery.schemeID"]),
                        DeliveryDeliveryIdentifier = Convert.ToString(dsHeaderDeliveryDetail.Tables[0].Rows[0]["Delivery.DeliveryIdentifier"])
                    },
                    DeliveryPostalAddress = new DeliveryPostaladdress
                    {
                        DeliveryStreetName = Convert.ToString(dsHeaderDeliveryDetail.Tables[0].Rows[0]["Delivery.StreetName"]),
                        DeliveryAdditionalStreetName = Convert.ToString(dsHeaderDeliveryDetail.Tables[0].Rows[0]["Delivery.AdditionalStreetName"]),
                        DeliveryCityName = Convert.ToString(dsHeaderDeliveryDetail.Tables[0].Rows[0]["Delivery.CityName"]),
                        DeliveryPostalZone = Convert.ToString(dsHeaderDeliveryDetail.Tables[0].Rows[0]["Delivery.PostalZone"]),
                        DeliveryCountry = new DeliveryCountry
                        {
                            DeliveryIdentificationCode = Convert.ToString(dsHeaderDeliveryDetail.Tables[0].Rows[0]["Delivery.IdentificationCode"])
                        }
                    }
                },
                DeliveryDeliveryParty = new DeliveryDeliveryparty
                {
                    DeliveryPartyName =Convert.ToString(dsHeaderDeliveryDetail.Tables[0].Rows[0]["Delivery.PartyName"])
                }
            };

            root.Delivery = delivery;

            // The despatch address needs no fragment, because its values are plain header columns.
            Despatchaddress despatchaddress = new Despatchaddress
            {
                DespatchAddressName = Convert.ToString(dsHeader.Tables[0].Rows[0]["DespatchAddress.Name"]),
                DespatchAddressBuildingNumber = Convert.ToString(dsHeader.Tables[0].Rows[0]["DespatchAddress.BuildingNumber"]),
                DespatchAddressPlotDetails = Convert.ToString(dsHeader.Tables[0].Rows[0]["DespatchAddress.PlotDetails"]),
                DespatchAddressStreetName = Convert.ToString(dsHeader.Tables[0].Rows[0]["DespatchAddress.StreetName"]),
                DespatchAddressAdditionalStreetName = Convert.ToString(dsHeader.Tables[0].Rows[0]["DespatchAddress.AdditionalStreetName"]),
                DespatchAddressCityName = Convert.ToString(dsHeader.Tables[0].Rows[0]["DespatchAddress.CityName"]),
                DespatchAddressStateName = Convert.ToString(dsHeader.Tables[0].Rows[0]["DespatchAddress.StateName"]),
                DespatchAddressStateCode = Convert.ToString(dsHeader.Tables[0].Rows[0]["DespatchAddress.StateCode"]),
                DespatchAddressPostalZone = Convert.ToString(dsHeader.Tables[0].Rows[0]["DespatchAddress.PostalZone"]),
                DespatchAddressCountry = new DespatchaddressCountry
                {
                    DespatchAddressIdentificationCode = Convert.ToString(dsHeader.Tables[0].Rows[0]["DespatchAddress.IdentificationCode"])
                }

            };

            root.DespatchAddress = despatchaddress;

            // Shipping draws every value from row 0 of one fragment, and its column names must
            // match the fragment's element names exactly as written here.
            DataSet dsHeaderShippingDetail = LoadXmlColumnToDataSet(Convert.ToString(dsHeader.Tables[0].Rows[0]["HeaderShippingDetail"]));
            Shipping shipping = new Shipping
            {
                ShippingActualShippingDate = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.ActualShippingDate"]),
                ShippingShippingLocation = new ShippingShippinglocation
                {
                    ShippingID = new ShippingID
                    {
                        ShippingSchemeID = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.SchemeID"]),
                        ShippingShippingIdentifier = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.ShippingIdentifier"]),
                        ShippingRefundClaim = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.RefundClaim"]),
                        ShippingForiegnCurrency = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["ShippingForiegnCurrency"]),
                        ShipingExportDuty = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["ShipingExportDuty"])
                    },
                    ShippingPostalAddress = new ShippingPostaladdress
                    {
                        ShippingBuildingNumber = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.BuildingNumber"]),
                        ShippingPlotDetails = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.PlotDetails"]),
                        ShippingStreetName = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.StreetName"]),
                        ShippingAdditionalStreetName = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.AdditionalStreetName"]),
                        ShippingCityName = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.CityName"]),
                        ShippingStateName = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.StateName"]),
                        ShippingStateCode = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.StateCode"]),
                        ShippingPostalZone = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.PostalZone"]),
                        ShippingCountry = new ShippingCountry
                        {
                            ShippingIdentificationCode = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.IdentificationCode"])
                        }

                    }
                },
                ShippingShippingParty = new ShippingShippingparty
                {
                    ShippingPartyName = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["Shipping.PartyName"]),
                    ShippingPartyIdentifier = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["ShippingParty.Identifier"]),
                    ShippingPartyTradeName = Convert.ToString(dsHeaderShippingDetail.Tables[0].Rows[0]["ShippingParty.TradeName"])

                }
            };

            root.Shipping = shipping;

            // Transport details are constant. Each text field holds the four-letter string "null",
            // which serializes as a JSON string rather than JSON null, and Distance is 0.
            Transportdetails transportdetail = new Transportdetails
            {
                TransId = "null",
                TransName = "null",
                TransMode = "null",
                Distance = 0,
                TransDocNo = "null",
                TransDocDt = "null",
                VehNo = "null",
                VehType = "null"


            };

            root.TransportDetails = transportdetail;
            

            //Allowancecharge
 
            List<Allowancecharge> allowanceCharges = new List<Allowancecharge>();



            // One Allowancecharge is built per document-level row, in row order. Three rows give
            // three entries; zero rows give an empty list, serialized as [].
            for (int index = 0; index <= dsDocumentLevel.Tables[0].Rows.Count - 1; index++)
            {
                // Unlike the header sections, these values come directly from the current row of
                // the file's table, with no nested fragment.
                Allowancecharge allowanceCharge = new Allowancecharge
                {
                    AllowanceChargeAllowanceID = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["AllowanceCharge.AllowanceID"]),
                    ChargeIndicator = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["ChargeIndicator"]),
                    AllowanceChargeReasonCode = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["AllowanceChargeReasonCode"]),
                    AllowanceChargeReason = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["AllowanceChargeReason"]),
                    MultiplierFactorNumeric = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["MultiplierFactorNumeric"]),
                    AllowanceChargeAmount = new AllowancechargeAmount
                    {
                        AllowanceChargeAllowanceAmount = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["AllowanceCharge.AllowanceAmount"])
                    },
                    AllowanceChargeBaseAmount = new AllowancechargeBaseamount
                    {
                        AllowanceChargeBaseAmountAllowanceDiscountBaseAmount = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["AllowanceCharge.BaseAmount.AllowanceDiscountBaseAmount"])
                    },
                    AllowanceChargeTaxCategory = new AllowancechargeTaxcategory
                    {
                        AllowanceChargeID = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["AllowanceCharge.ID"]),
                        AllowanceChargePercent = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["AllowanceCharge.Percent"]),
                        AllowanceChargeTaxScheme = new AllowancechargeTaxscheme
                        {
                            AllowanceChargeID = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["AllowanceCharge.TaxScheme.AllowanceCharge.ID"]),
                            TaxExemptionReasonCode = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["TaxExemptionReasonCode"]),
                            TaxExemptionReason = Convert.ToString(dsDocumentLevel.Tables[0].Rows[index]["TaxExemptionReason"])
                        }
                    }
                };

                allowanceCharges.Add(allowanceCharge);
 
            }
            root.AllowanceCharge = allowanceCharges;
 
            //END AllowanceCharge DETAILS


            //START LegalMonetaryTotal DETAILS

            Legalmonetarytotal legalMonetaryTotal  = new Legalmonetarytotal
            { 
                LegalMonetaryTotalLineExtensionAmountInvoiceLineAmount = Convert.ToString(dsLegalMonetaryTotal.Tables[0].Rows[0]["LegalMonetaryTotal.LineExtensionAmount.InvoiceLineAmount"]),
                LegalMonetaryTotalTaxExclusiveAmountInvoiceLineAmount = Convert.ToString(dsLegalMonetaryTotal.Tables[0].Rows[0]["LegalMonetaryTotal.TaxExclusiveAmount.InvoiceLineAmount"]),
                LegalMonetaryTotalTaxInclusiveAmountInvoiceLineAmount = Convert.ToString(dsLegalMonetaryTotal.Tables[0].Rows[0]["LegalMonetaryTotal.TaxInclusiveAmount.InvoiceLineAmount"]),
                LegalMonetaryTotalTotalDiscountAmountInvoiceLineAmount = Convert.ToString(dsLegalMonetaryTotal.Tables[0].Rows[0]["LegalMonetaryTotal.TotalDiscountAmount.InvoiceLineAmount"]),
                LegalMonetaryTotalChargeTotalAmountInvoiceLineAmount = Convert.ToString(dsLegalMonetaryTotal.Tables[0].Rows[0]["LegalMonetaryTotal.ChargeTotalAmount.InvoiceLineAmount"]),
                LegalMonetaryTotalPrepaidAmountInvoiceLineAmount = Convert.ToString(dsLegalMonetaryTotal.Tables[0].Rows[0]["LegalMonetaryTotal.PrepaidAmount.InvoiceLineAmount"]),
                PayableRoundingAmount = Convert.ToString(dsLegalMonetaryTotal.Tables[0].Rows[0]["PayableRoundingAmount"]),
                LegalMonetaryTotalPayableAmountInvoiceLineAmount = Convert.ToString(dsLegalMonetaryTotal.Tables[0].Rows[0]["LegalMonetaryTotal.PayableAmount.InvoiceLineAmount"]),
                LegalMonetaryTotalTotalTaxAmountInvoiceLineAmount = Convert.ToString(dsLegalMonetaryTotal.Tables[0].Rows[0]["LegalMonetaryTotal.TotalTaxAmount.InvoiceLineAmount"])
            };
           
          // The totals are copied as text from row 0. Nothing here sums them or checks them
          // against the lines.
          root.LegalMonetaryTotal = legalMonetaryTotal;
            //END LegalMonetaryTotal DETAILS

            DataSet dsHeaderPaymentmeansDetail = LoadXmlColumnToDataSet(Convert.ToString(dsHeader.Tables[0].Rows[0]["HeaderPaymentmeansDetail"]));
            // Payment means come from row 0 of a header XML column, while the payment terms below
            // read plain header columns.
            Paymentmeans paymentmeans = new Paymentmeans
            {
                PaymentMeansCode = Convert.ToString(dsHeaderPaymentmeansDetail.Tables[0].Rows[0]["PaymentMeansCode"]),
                PaymentName = Convert.ToString(dsHeaderPaymentmeansDetail.Tables[0].Rows[0]["PaymentName"]),
                PaymentID = Convert.ToString(dsHeaderPaymentmeansDetail.Tables[0].Rows[0]["PaymentID"]),
                PrimaryAccountNumberID = Convert.ToString(dsHeaderPaymentmeansDetail.Tables[0].Rows[0]["PrimaryAccountNumberID"]),
                NetworkID = Convert.ToString(dsHeaderPaymentmeansDetail.Tables[0].Rows[0]["NetworkID"]),
                HolderName = Convert.ToString(dsHeaderPaymentmeansDetail.Tables[0].Rows[0]["HolderName"]),
                PayeeFinancialAccountName =Convert.ToString(dsHeaderPaymentmeansDetail.Tables[0].Rows[0]["PayeeFinancialAccount.Name"]),
                PaymentMeansFinancialBranchID =Convert.ToString(dsHeaderPaymentmeansDetail.Tables[0].Rows[0]["PaymentMeans.FinancialBranch.ID"]),
                PaymentMandateID = Convert.ToString(dsHeaderPaymentmeansDetail.Tables[0].Rows[0]["PaymentMandate.ID"]),
                PayerFinancialAccountID = Convert.ToString(dsHeaderPaymentmeansDetail.Tables[0].Rows[0]["PayerFinancialAccount.ID"])




            };


            Paymentterms paymentterms = new Paymentterms
            {
                PaymentTermsNote = Convert.ToString(dsHeader.Tables[0].Rows[0]["PaymentTerms.Note"]),
                PymtTermsPayeeAccountID = Convert.ToString(dsHeader.Tables[0].Rows[0]["PymtTerms.PayeeAccountID"])


            };

            root.PaymentMeans = paymentmeans;
            root.PaymentTerms = paymentterms;

            //Invoiceline
 
            List<Invoiceline> invoiceLines = new List<Invoiceline>();



            // One Invoiceline is built per row of the line table, in row order.
            for (int index = 0; index <= dsInvLine.Tables[0].Rows.Count - 1; index++)
            {
                Invoiceline invoiceLine = new Invoiceline();

                // The line identifier is copied from the row as given; the loop index does not
                // number the lines.
                invoiceLine.InvoiceLineInvoiceLineIdentifier = Convert.ToString(dsInvLine.Tables[0].Rows[index]["InvoiceLine.InvoiceLineIdentifier"]);

                invoiceLine.InvoiceLineInvoicedQuantity = new InvoicelineInvoicedquantity
                { 
                    InvoiceLineunitCode = Convert.ToString(dsInvLine.Tables[0].Rows[index]["InvoiceLine.unitCode"]),
                    InvoiceLineQuantity = Convert.ToString(dsInvLine.Tables[0].Rows[index]["InvoiceLine.Quantity"])
                };


                invoiceLine.LineExtensionAmount = new Lineextensionamount
                { 
                    InvoiceLineTaxExclusiveAmount =  Convert.ToString (dsInvLine.Tables[0].Rows[index]["InvoiceLine.TaxExclusiveAmount"])
                };

                // The item fragment holds three further XML columns, for price, classified tax
                // category and allowance charge, each parsed from its row 0. Every line therefore
                // needs all three.
                DataSet dsInvLineItem = LoadXmlColumnToDataSet(Convert.ToString(dsInvLine.Tables[0].Rows[index]["InvLineItem"]));
                DataSet dsInvLineItemPrice = LoadXmlColumnToDataSet(Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["InvLineItemPrice"]));
                DataSet dsInvLineItemClasTaxCat = LoadXmlColumnToDataSet(Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["InvLineItemClasTaxCat"]));
                DataSet dsInvLineItemAlwChg = LoadXmlColumnToDataSet(Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["InvLineItemAlwChg"]));


                // Line text, goods or service type, standard identification and commodity
                // classification come from the item fragment. The tax category comes from its own
                // fragment.
                invoiceLine.InvoiceLineLineItem = new InvoicelineLineitem
                {
                    InvoiceLineDescription = Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["InvoiceLine.Description"]),
                    InvoiceLineName = Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["InvoiceLine.Name"]),
                    Typeofgoodsorservices = Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["Typeofgoodsorservices"]),
                    ServiceAccountingcode  = Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["ServiceAccountingcode"]),
                    ServiceAccountingSchemeidentifier = Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["ServiceAccountingSchemeidentifier"]),
                    Itemtype  = Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["Itemtype"]),
                    StandardItemIdentification = new Standarditemidentification { 
                        InvoiceLineStandardItemIdentificationschemeID = Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["InvoiceLine.StandardItemIdentification.schemeID"]),
                        InvoiceLineStandardItemIdentificationSchemeIDCode = Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["InvoiceLine.StandardItemIdentification.SchemeIDCode"]) },
                    CommodityClassification = new Commodityclassification {  
                        CommodityClassificationlistID = Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["CommodityClassification.listID"]),
                        CommodityClassificationItemcode =Convert.ToString(dsInvLineItem.Tables[0].Rows[0]["CommodityClassification.Itemcode"]),

                    },
                    ClassifiedTaxCategory = new Classifiedtaxcategory {
                        ClassifiedTaxCategoryID =Convert.ToString(dsInvLineItemClasTaxCat.Tables[0].Rows[0]["ClassifiedTaxCategory.ID"]),
                        ClassifiedTaxCategoryPercent =Convert.ToString(dsInvLineItemClasTaxCat.Tables[0].Rows[0]["ClassifiedTaxCategory.Percent"]),
                        ClassifiedTaxCategoryTaxSchemeId =Convert.ToString(dsInvLineItemClasTaxCat.Tables[0].Rows[0]["ClassifiedTaxCategory.TaxSchemeId"]),
                        ClassifiedTaxCategoryTaxExemptionReasonCode =Convert.ToString(dsInvLineItemClasTaxCat.Tables[0].Rows[0]["ClassifiedTaxCategory.TaxExemptionReasonCode"]),
                        ClassifiedTaxCategoryTaxExemptionReason = Convert.ToString(dsInvLineItemClasTaxCat.Tables[0].Rows[0]["ClassifiedTaxCategory.TaxExemptionReason"])

                    }

                };

                // Each line gets a list with exactly one allowance charge, taken from row 0 of its
                // fragment. Any further rows in that fragment are not read.
                List<Lineallowancecharge> lineAllowanceChargeDetails = new List<Lineallowancecharge>();

                Lineallowancecharge lineAllowanceChargeDetail = new Lineallowancecharge();
 
                 lineAllowanceChargeDetail.InvoiceLineLineAllowanceChargeLineAllowanceChargeLineAllowanceID =   Convert.ToString(dsInvLineItemAlwChg.Tables[0].Rows[0]["InvoiceLine.LineAllowanceCharge.LineAllowanceCharge.LineAllowanceID"]);
                 lineAllowanceChargeDetail.LineAllowanceChargeChargeIndicator =   Convert.ToString(dsInvLineItemAlwChg.Tables[0].Rows[0]["LineAllowanceCharge.ChargeIndicator"]);
                 lineAllowanceChargeDetail.LineAllowanceChargeAllowanceChargeReasonCode =   Convert.ToString(dsInvLineItemAlwChg.Tables[0].Rows[0]["LineAllowanceCharge.AllowanceChargeReasonCode"]);
                 lineAllowanceChargeDetail.LineAllowanceChargeMultiplierFactorNumeric =   Convert.ToString(dsInvLineItemAlwChg.Tables[0].Rows[0]["LineAllowanceCharge.MultiplierFactorNumeric"]);
                 lineAllowanceChargeDetail.LineAllowanceChargeAmount = new LineallowancechargeAmount
                 { 
                     
                       LineAllowanceChargeCurrencyID=   Convert.ToString(dsInvLineItemAlwChg.Tables[0].Rows[0]["LineAllowanceCharge.CurrencyID"]),
                       LineAllowanceChargeAllowanceAmount = Convert.ToString(dsInvLineItemAlwChg.Tables[0].Rows[0]["LineAllowanceCharge.AllowanceAmount"])
                 };

                 lineAllowanceChargeDetail.BaseAmount = new Baseamount 
                 {
                     LineAllowanceChargeBaseCurrencyID = Convert.ToString(dsInvLineItemAlwChg.Tables[0].Rows[0]["LineAllowanceCharge.Base.CurrencyID"]),
                     LineAllowanceChargeBaseAllowanceChargeBaseAmount= Convert.ToString(dsInvLineItemAlwChg.Tables[0].Rows[0]["LineAllowanceCharge.Base.AllowanceChargeBaseAmount"])


                 };


                lineAllowanceChargeDetails.Add(lineAllowanceChargeDetail);

                // The charge list and the price are set on the line item after the initializer
                // above has created it.
                invoiceLine.InvoiceLineLineItem.LineAllowanceCharge = lineAllowanceChargeDetails;

                // Price base quantity, price amount and the price-level allowance all come from
                // the price fragment.
                invoiceLine.InvoiceLineLineItem.Price = new Price
                { 
                    PriceBaseQuantity = Convert.ToString(dsInvLineItemPrice.Tables[0].Rows[0]["Price.BaseQuantity"]),
                    PriceBaseQuantityUOM = Convert.ToString(dsInvLineItemPrice.Tables[0].Rows[0]["Price.BaseQuantityUOM"]),
                    PricePriceAmount = new PricePriceAmount { 
                        PriceAmount = Convert.ToString(dsInvLineItemPrice.Tables[0].Rows[0]["Price.PriceAmount"])
                    },
                    AlwChg = new AlwChg
                    {
                        Amt = Convert.ToString(dsInvLineItemPrice.Tables[0].Rows[0]["Amt"]),
                        BaseAmt = Convert.ToString(dsInvLineItemPrice.Tables[0].Rows[0]["BaseAmt"]),
                    }

                };
 
               

                invoiceLines.Add(invoiceLine);

            }

            root.InvoiceLine = invoiceLines;
             
 

            // Default Json.NET settings apply: no indentation, and properties left null are
            // written as null.
            return Newtonsoft.Json.JsonConvert.SerializeObject(root);
        }

        /// <summary>
        /// Parses one column's XML text into a fresh DataSet, inferring tables from its elements.
        /// Callers read Tables[0].Rows[0] of the result, so the fragment must produce at least one
        /// table with at least one row.
        /// </summary>
        public DataSet LoadXmlColumnToDataSet(string sColumnXml)
        {
            
            DataSet dsResult = new DataSet();
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, any DTD or external entity named in the text is not fetched while
            // loading.
            xmlDocument.XmlResolver = null;
            // Text that is not well-formed XML throws XmlException here, and so does the empty
            // string that a null or empty cell produces.
            xmlDocument.LoadXml(sColumnXml);

            //Create an XmlNodeReader.
            XmlNodeReader xmlNodeReader = new XmlNodeReader(xmlDocument);
            //Load the reader.
            dsResult.ReadXml(xmlNodeReader);


            return (dsResult);
        }

            /// <summary>
            /// Downloads a PDF with different query key names and reports failure by throwing
            /// instead of returning text. It contains no await, so it blocks on each .Result and
            /// finishes on the caller's thread before returning its task.
            /// </summary>
            public async Task<string> GeneratePDF_OLD(string sLANDENEXINVOICEURL, string sToken, string sinvoicetypecode, string sfinancialyear, string sref_nm, string sPdfGeneratePath)
        {
            string sResult = string.Empty;
            // As in GenerateQRAsync, the URL must already end in '?' or '&', and the values are
            // not escaped.
            string apiUrl = sLANDENEXINVOICEURL + "referencenumber=" + sref_nm + "&invoicetypecodeprimary=" + sinvoicetypecode + "&financialyear=" + sfinancialyear;

            using (var httpClient = new HttpClient())
            {
                httpClient.BaseAddress = new Uri(apiUrl);
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", sToken);


                try
                {
                    // .Result blocks until the reply arrives. A failure reaches the catch below
                    // wrapped in an AggregateException, so the embedded message is the wrapper's.
                    var response = httpClient.GetAsync(apiUrl).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        // Any content type other than application/pdf writes nothing and returns
                        // the empty string.
                        if (response.Content.Headers.ContentType.MediaType == "application/pdf")
                        {
                            var pdfBytes = response.Content.ReadAsByteArrayAsync();
                            // .Result waits for the whole body, and only then does
                            // File.WriteAllBytes create or overwrite the file.
                            File.WriteAllBytes(sPdfGeneratePath, pdfBytes.Result);
                            Process.Start(sPdfGeneratePath);
                        }
                    }
                    else
                    {
                        // The catch just below catches and rewraps this exception. A 404 reply
                        // ends as 'An error occurred: HTTP Request failed with status code:
                        // NotFound', because the enum prints by name.
                        throw new Exception("HTTP Request failed with status code: " + response.StatusCode);
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, including the status failure above, leaves as a new plain
                    // Exception that carries only the prefixed message, with no inner exception.
                    throw new Exception("An error occurred: " + ex.Message);
                }
            }
            // Reached only on success, where the value is always the empty string.
            return sResult;
        }
 


    }
}
