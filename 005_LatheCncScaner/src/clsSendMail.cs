using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net.Mail;


namespace LatheCncScaner
{
    /// <summary>
    /// Talks SMTP directly over a TcpClient instead of using SmtpClient. Attachments are
    /// base64-encoded into lstAtachment before the session starts, and lstAtachment[i] must stay
    /// paired with _atachment[i].
    /// </summary>
    class clsSendMail
    {
        #region "multipart mime "
        private const string CLASS_NAME = "clsSendMail";
        private clsError cErr;

        private string mstrAtachFile = "";
        private string _emailFrom = "";														
        private string _emailSubject = "";													
        private string _emailMessage = "";													
        private System.Collections.ArrayList _emailTo = null;								
        private System.Collections.ArrayList _atachment = null;								
        private string mstrSMPTServer = "";													
        private int mintSMPTPort = 0;														
        private string mstrSMTPUser = "";													
        private string mstrSMTPPass = "";													
        private string mstrTo = "";															
        private string mstrPriority = "";													
        private string mstrImportance = "";													
        private string mstrMime_Version = "";												

        private string mstrErrDesc = "";
        private int mintErrNum = 0;	

        private MessageType _emailMessageType = MessageType.Text;
        private System.Collections.ArrayList _strLine = null;
        /// <summary>
        /// One list of 76-character base64 lines per attachment, added by MakeAtachmentOnFile in
        /// _atachment order.
        /// </summary>
        private List<System.Collections.ArrayList> lstAtachment = new List<System.Collections.ArrayList>();

        /// <summary>
        /// Fields start as "", so these defaults always apply in a new instance. The callers'
        /// setters can overwrite them afterwards.
        /// </summary>
        public clsSendMail()
        {
            cErr = new clsError();
            if (mstrPriority == "")
            {
                this.Priority = "Normal";
            }
            if (mstrImportance == "")
            {
                this.Importance = "Normal";
            }
            if (mstrTo == "")
            {
                this.To = "Mail System Ralnomex";
            }
            if (mstrMime_Version == "")
            {
                this.Mime_Version = "1.0";
            }

        }

        /// <summary>
        /// EmailTo stays null until this is called. SendEmail loops over it inside its try block,
        /// so with no recipient the send fails there.
        /// </summary>
        public void AddEmailTo(string email)
        {																				
            //'Add e-mail adres
            if (_emailTo == null)
            {																			
                //'create an arraylist if it doesn't exist
                _emailTo = new System.Collections.ArrayList();							
            }
            _emailTo.Add(email);															
        }

       
        public void AddAtachment(string strAtachment)
        {
            if (_atachment == null)
            {																				
                //'create an arraylist if it doesn't exist
                _atachment = new System.Collections.ArrayList();							
            }
            _atachment.Add(strAtachment);													
        }
        public string AtachFile
        {
            get { return this.mstrAtachFile; }
            set { this.mstrAtachFile = value; }
        }

        public string EmailFrom
        {
            get { return this._emailFrom; }
            set { this._emailFrom = value; }
        }											

        public string EmailSubject
        {
            get { return this._emailSubject; }
            set { this._emailSubject = value; }
        }

        public string EmailMessage
        {
            get { return this._emailMessage; }
            set { this._emailMessage = value; }
        }	

        
        public System.Collections.ArrayList EmailTo
        {
            get { return this._emailTo; }
        }	

      
        public string SMPTServer
        {
            get { return this.mstrSMPTServer; }
            set { this.mstrSMPTServer = value; }
        }																

        public int SMPTPort
        {
            get { return this.mintSMPTPort; }
            set { this.mintSMPTPort = value; }
        }																

        public string SMTPUser
        {
            get { return this.mstrSMTPUser; }
            set { this.mstrSMTPUser = value; }
        }																

        public string SMTPPass
        {
            get { return this.mstrSMTPPass; }
            set { this.mstrSMTPPass = value; }
        }																

        public string To
        {
            get { return this.mstrTo; }
            set { this.mstrTo = value; }
        }																

        public string Priority
        {
            get { return this.mstrPriority; }
            set { this.mstrPriority = value; }
        }																

        public string Importance
        {
            get { return this.mstrImportance; }
            set { this.mstrImportance = value; }
        }																

        public string Mime_Version
        {
            get { return this.mstrMime_Version; }
            set { this.mstrMime_Version = value; }
        }																

        public string ErrorDesc
        { 
            get { return this.mstrErrDesc; }
            set { this.mstrErrDesc = value; }
        }

        public int ErrorNum
        { 
            get { return this.mintErrNum; } 
            set { this.mintErrNum = value; }
        }

        /// <summary>
        /// Resets ErrorNum, encodes every attachment, then runs the SMTP session. Any nonzero
        /// ErrorNum left by attachment reading, reply parsing or the session makes this return
        /// false, even when the server accepted the mail.
        /// </summary>
        public bool SendMail(ref int intErrNum, ref string strErrDesc)
        {
            bool blnRetVal = true;
            string sMsg = "";
            this.ErrorNum = 0;
            // Create the mail message
            try
            {
                MailMessage msg = new MailMessage();
                
                if(_atachment!=null)
                {
                    if (_atachment.Count > 0)
                    {
                        // Must run before SendEmail and in list order, because SendEmail reads
                        // lstAtachment by the same index as _atachment.
                        for (int i = 0; i < _atachment.Count; i++)
                        {
                            MakeAtachmentOnFile(_atachment[i].ToString());
                        }
                    }
                }
                // The TcpClient is created outside SendEmail's try block, so a failed host lookup
                // or connect lands in the catch below, not in ErrorNum.
                this.SendEmail(msg, ref sMsg);

                if (this.ErrorNum != 0)
                {
                    blnRetVal = false;
                    intErrNum = this.ErrorNum;
                    strErrDesc = this.ErrorDesc;
                }
            }
            catch (System.Exception ex)
            {
                blnRetVal = false;
                intErrNum = -1;
                // Compares the English exception text, so the special message only appears when
                // the runtime reports the lookup failure in that wording.
                if (ex.Message == "No such host is known")
                {
                    strErrDesc = "Błąd brak połączenia z portem SMPT:" + sMsg;
                }
                else
                {
                    strErrDesc = ex.Message + ":" + sMsg;
                }
            }
            return blnRetVal;
        }

        /// <summary>
        /// Order follows SMTP: greeting 220, EHLO, optional AUTH LOGIN (334, 334, 235), MAIL FROM,
        /// one RCPT per recipient, DATA 354, message, a lone "." line, 250, QUIT. Each failed step
        /// sets srlErr and throws, so the catch sends QUIT and records ErrorNum -1.
        /// </summary>
        public bool SendEmail(MailMessage msg, ref string strErrDesc)
        {
            bool blnRetVal = true;
            string srlErr = "";

            //'This is an implementation of the SMTP protocol designed to allow
            //'simple submission of mail from a client to an SMTP server similar
            //'to rfc821 but adding authentication support through the AUTH command.

            using (TcpClient client = new TcpClient(mstrSMPTServer, mintSMPTPort))
            using (NetworkStream stream = client.GetStream())
            {
                try
                {


                    int intResp = GetSmtpResponse(ReadBuffer(stream));
                    if (intResp != 220)
                    {
                        //'17-Oct-05 Port closed or server not ready to receive
                        //' transmission.
                        srlErr = "Błąd brak połączenia z portem";
                        throw new System.SystemException();
                    }


                    //' Client: Helo|Ehlo
                    //' Server: 251 OK|501|500
                    //'---------------------------------
                    WriteBuffer(stream, "ehlo -a" + "\r\n");
                    string strResp = ReadBuffer(stream);
                    intResp = GetSmtpResponse(strResp);
                    // Only 500 and 501 stop here. Any other code, including 0 from an unparsable
                    // reply, goes on.
                    if (intResp == 501 || intResp == 500)
                    {
                        //'17-Oct-05 - tidy up on server
                        WriteBuffer(stream, "QUIT" + "\r\n");
                        srlErr = "Brak odpowiedzi poru i wskazania obiorcy SMTP";
                        throw new System.SystemException();
                    }

                    //'Initiate the login with authentication
                    if (strResp.IndexOf("AUTH PLAIN LOGIN") >= 0 || strResp.IndexOf("AUTH LOGIN PLAIN ") > 0 || strResp.IndexOf("AUTH LOGIN") >= 0)
                    {
                        WriteBuffer(stream, "AUTH LOGIN" + "\r\n");
                        intResp = GetSmtpResponse(ReadBuffer(stream));

                        //' 17-Oct-05 Amended to move 334 here to read response to
                        //' AUTH LOGIN only.

                        //'OK expecting 334 - since we've got an started the rediculous sequence of
                        //'sending username and password in base64 we may as well do it. If this
                        //'fails, we may as well give up!
                        if (intResp != 334)
                        {
                            srlErr = "Błąd inicjani logowania do servere SMTP (logaowanie z uwierzytelnianiem)";
                            throw new System.SystemException();
                        }
                        // Encoding.ASCII turns any non-ASCII character of the user or password
                        // into '?' before base64.
                        WriteBuffer(stream, Convert.ToBase64String(Encoding.ASCII.GetBytes(this.mstrSMTPUser)) + "\r\n");
                        intResp = GetSmtpResponse(ReadBuffer(stream));
                        if (intResp != 334)
                        {
                            srlErr = "Błąd autoryzaji z serwerem SMTP:login nie poprawny lub nie istniejacy"; //'username not accepted.
                            throw new System.SystemException();
                        }
                        WriteBuffer(stream, Convert.ToBase64String(Encoding.ASCII.GetBytes(this.mstrSMTPPass))+ "\r\n");
                        intResp = GetSmtpResponse(ReadBuffer(stream));
                        if (intResp != 235)
                        {
                            srlErr = "Błąd autoryzaji z serwerem SMTP:hasło nie poprawne dla logina"; //'password not accepted.
                            throw new System.SystemException();
                        }
                    }
                    //'Apparently successful login (or server not checking)
                    //'Send MAIL command containing our email
                    //'17-Oct-05 - changed email retreival from .To to .From
                    WriteBuffer(stream, "mail from:" + this.EmailFrom + "\r\n");
                    intResp = GetSmtpResponse(ReadBuffer(stream));
                    if ((intResp != 250) && (intResp != 251))
                    {   //'547-Message was undeliverable or
                        //'553-Email syntax error
                        srlErr = "Błąd zapisu do portu smtp-Err:mail from::250,251";
                        throw new System.SystemException();
                    }
                    //'Send RCPT for each recipient
                    foreach (string email in this.EmailTo)
                    {
                        WriteBuffer(stream, "rcpt to: " + email + "\r\n");
                        intResp = GetSmtpResponse(ReadBuffer(stream));
                        if ((intResp != 250) && (intResp != 251))
                        {
                            srlErr = "Błąd zapisu do portu smtp-Err:rcpt to:250,251";   //'Desc = "RCPT error." 'this email is undeliverable
                            throw new System.SystemException();
                        }
                    }
                    //'Send DATA command
                    WriteBuffer(stream, "data" + "\r\n");
                    intResp = GetSmtpResponse(ReadBuffer(stream));
                    if (intResp != 354)
                    {   //'503-Operation not of sequence
                        //'503-Need RCPT (recipient)
                        //'503-Need MAIL before DATA
                        srlErr = "Błąd zapisu do portu smtp-Err:354";
                        throw new System.SystemException();
                    }

                    //'Construct a randomish boundary
                    Random oRandom = new Random();
                    char Quota = '"';
                    string ctype = "";
                    int InLoop = oRandom.Next(1, 100);
                    int OutLoop = oRandom.Next(100, 1000);
                    string mimeBoundary = Convert.ToBase64String(Encoding.ASCII.GetBytes(System.DateTime.Now + "-" + InLoop.ToString() + "-" + OutLoop.ToString() + "-01"));
                    string altMimeBoundary = Convert.ToBase64String(Encoding.ASCII.GetBytes(System.DateTime.Now + "-" + OutLoop.ToString() + "-" + InLoop.ToString() + "-02"));
                    //' Create a timestamp in the format http://www.faqs.org/rfcs/rfc822.html
                    string tstamp = FormatRFCDate(new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day,
                        System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second));


                    //'Send our message across the socket building the email from the
                    //'properties passed to us.
                    WriteBuffer(stream, "Subject: =?utf-8?B?" + strConvertCharBase64(this.EmailSubject) + "?=" + "\r\n");
                    // The header uses the To property as both display name and address. Delivery
                    // goes only to the RCPT list from EmailTo.
                    WriteBuffer(stream, "to: " + this.To + " <" + this.To + ">" + "\r\n");
                    WriteBuffer(stream, "date:" + tstamp + "\r\n");
                    WriteBuffer(stream, "priority: " + this.Priority + "\r\n");
                    WriteBuffer(stream, "importance: " + this.Importance + "\r\n");
                    WriteBuffer(stream, "Mime-Version: " + this.Mime_Version + "\r\n");
                    // Layout: the outer multipart/related holds a multipart/alternative with one
                    // base64 text/plain part, followed by one part per attachment.
                    WriteBuffer(stream, "Content-type: Multipart/Related;" + "\r\n" + "	boundary=" + Quota + mimeBoundary + Quota + "\r\n");
                    WriteBuffer(stream, "\r\n");
                    WriteBuffer(stream, "--" + mimeBoundary + "\r\n");
                    WriteBuffer(stream, "Content-type: Multipart/Alternative;" + "\r\n" + "	boundary=" + Quota + altMimeBoundary + Quota + "\r\n");

                    WriteBuffer(stream, "\r\n");
                    WriteBuffer(stream, "--" + altMimeBoundary + "\r\n");
                    WriteBuffer(stream, "Content-disposition: inline" + "\r\n");
                    WriteBuffer(stream, "Content-type: Text/Plain; charset=utf-8" + "\r\n");
                    WriteBuffer(stream, "Content-transfer-encoding: base64" + "\r\n");
                    WriteBuffer(stream, "\r\n");
                    WriteBuffer(stream, strConvertCharBase64(this.EmailMessage) + "\r\n");
                    WriteBuffer(stream, "\r\n");

                    WriteBuffer(stream, "--" + altMimeBoundary + "--" + "\r\n");
                    WriteBuffer(stream, "--" + mimeBoundary + "\r\n");
                    if(_atachment!=null)
                    {
                        if (_atachment.Count > 0)
                        {
                            for (int i = 0; i < _atachment.Count; i++)
                            {
                                mstrAtachFile = _atachment[i].ToString();
                                string substr = System.IO.Path.GetFileNameWithoutExtension(mstrAtachFile);
                                // Text after the last directory separator, or the whole path when
                                // there is none. For example, "C:\\dir\\rep.pdf" gives "rep.pdf".
                                string sub_file = mstrAtachFile.Substring(mstrAtachFile.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1, mstrAtachFile.Length - mstrAtachFile.LastIndexOf(System.IO.Path.DirectorySeparatorChar) - 1);
                                // Text after the last '.', or the whole name when it has no dot.
                                // The match is case-sensitive, so "PDF" falls to the default type.
                                string ext = mstrAtachFile.Substring(mstrAtachFile.LastIndexOf(".") + 1, mstrAtachFile.Length - mstrAtachFile.LastIndexOf(".") - 1);
                                switch (ext)
                                {
                                    case "zip":
                                        ctype = "application/zip";
                                        break;
                                    case "txt":
                                        ctype = "Text/Other";
                                        break;
                                    case "gif":
                                        ctype = "image/gif";
                                        break;
                                    case "pdf":
                                        ctype = "application/pdf";
                                        break;
                                    default:
                                        ctype = "Other/Other";
                                        break;
                                }
                                WriteBuffer(stream, "Content-id: <PLIK-" + substr + ">" + "\r\n");
                                WriteBuffer(stream, "Content-disposition: attachment;" + "\r\n" + "	FileName=" + Quota + sub_file + Quota + "\r\n");
                                WriteBuffer(stream, "Content-type: " + ctype + "\r\n");
                                WriteBuffer(stream, "Content-transfer-encoding: base64" + "\r\n");
                                WriteBuffer(stream, "\r\n");

                                // Relies on lstAtachment holding exactly one entry per attachment
                                // at the same index.
                                foreach (string oneLine in lstAtachment[i])
                                {
                                    WriteBuffer(stream, oneLine + "\r\n");
                                }


                                // A boundary goes only between attachment parts. After the last
                                // one, the closing delimiter below ends the message.
                                if (i < (_atachment.Count - 1))
                                {
                                    WriteBuffer(stream, "--" + mimeBoundary + "\r\n");
                                }
                            }
                        }
                    }
                    WriteBuffer(stream, "\r\n");
                    // The "\r\n.\r\n" ends DATA. No dot-stuffing is done; every content line is a
                    // header or base64, and base64 never starts a line with '.'.
                    WriteBuffer(stream, "--" + mimeBoundary + "--" + "\r\n" + "." + "\r\n");

                    //' Client: DATA <CRLF>
                    //' Server: 250
                    //'---------------------------------
                    intResp = GetSmtpResponse(ReadBuffer(stream));
                    if (intResp != 250)
                    {   //'451-Requested action aborted: local error in processing
                        //'554-Transaction failed
                        srlErr = "Błąd złożenia treśći wiadomości SMTP:" + intResp.ToString(); //'server unable to send email.
                        throw new System.SystemException();
                    }
                    //'Send QUIT command to log off
                    WriteBuffer(stream, "quit" + "\r\n");
                }
                catch (Exception ex)
                {
                    // If this write also fails, WriteBuffer throws SmtpException out of the catch,
                    // and SendMail's catch reports it.
                    WriteBuffer(stream, "QUIT" + "\r\n");
                    // srlErr names the step that failed; the bare SystemException adds only a
                    // generic message.
                    strErrDesc = ex.Message + ":" + srlErr + ":SendEmail-clsSendMail";
                    blnRetVal = false;
                    mstrErrDesc = strErrDesc;
                    mintErrNum = -1;
                }
            }
            return blnRetVal;
        }
        /// <summary>
        /// "&lt;BR&gt;" becomes "\r" before encoding. Base64 of the UTF-8 bytes keeps non-ASCII
        /// text intact through the ASCII writer.
        /// </summary>
        private string strConvertCharBase64(string strString)
        {
            strString = strString.Replace("<BR>", "\r");
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(strString);
            string returnValue = Convert.ToBase64String(bytes);
            return returnValue;
        }


        /// <summary>
        /// Each Polish letter becomes its UTF-8 bytes in =XX form, for example "ł" → "=C5=82". All
        /// other characters pass through unchanged.
        /// </summary>
        private string strConvertCharUtf8(string strString ,string strType)
        {
            string retVal = strString.Replace("Ą", "=C4=84");
            retVal = retVal.Replace("Ż", "=C5=BB");
            retVal = retVal.Replace("Ź", "=C5=B9");
            retVal = retVal.Replace("Ń", "=C5=83");
            retVal = retVal.Replace("Ę", "=C4=98");
            retVal = retVal.Replace("Ó", "=C3=93");
            retVal = retVal.Replace("Ł", "=C5=81");
            retVal = retVal.Replace("Ś", "=C5=9A");
            retVal = retVal.Replace("Ć", "=C4=86");
            retVal = retVal.Replace("ą", "=C4=85");
            retVal = retVal.Replace("ż", "=C5=BC");
            retVal = retVal.Replace("ź", "=C5=BA");
            retVal = retVal.Replace("ń", "=C5=84");
            retVal = retVal.Replace("ę", "=C4=99");
            retVal = retVal.Replace("ó", "=C3=B3");
            retVal = retVal.Replace("ł", "=C5=82");
            retVal = retVal.Replace("ś", "=C5=9B");
            retVal = retVal.Replace("ć", "=C4=87");
            if (strType == "HTML")
            {
                retVal = retVal.Replace("\r", "<BR>");
            }
            retVal = retVal.Replace("<BR>", "\r");
            return retVal;
        }

        /// <summary>
        /// The code is the text before the first space, or before a dash that comes first. For
        /// example, "250-SIZE" and "250 OK" both give 250. A reply with no space gives 0. A failed
        /// parse gives 0 and sets ErrorNum to -2, which SendMail reports as failure.
        /// </summary>
        private int GetSmtpResponse(string sResponse)
        {	//'Retrieve response from SMTP server
            int intRetVal = 0;
            int iFirstSpace = sResponse.IndexOf(" ");
            // 'do we have a dash '-', great whole line and not a bit
            int iFirstDash = sResponse.IndexOf("-");
            if ((iFirstDash > 0) && (iFirstDash < iFirstSpace))
                iFirstSpace = sResponse.IndexOf("-");
            try
            {
                if (iFirstSpace > 0)
                    intRetVal = int.Parse(sResponse.Substring(0, iFirstSpace));//' get SMTP code from response
            }
            catch (Exception)
            {
                mstrErrDesc = "GetSmtpResponse:clsSendMail";
                mintErrNum = -2;
            }
            return intRetVal;				//'Return SMTP code for switching in SendEmail
        }
        /// <summary>
        /// ASCII encoding turns any non-ASCII character into '?', so such text must be base64
        /// before it gets here. Only IOException is turned into SmtpException; other exceptions
        /// pass out as they are.
        /// </summary>
        private void WriteBuffer(NetworkStream ns, string sBuffer)
        {						//'Write to the network stream
            try
            {
                Byte[] bDataBuff = System.Text.Encoding.ASCII.GetBytes(sBuffer);
                ns.Write(bDataBuff, 0, bDataBuff.Length);
            }
            catch (System.IO.IOException ex)
            {
                mstrErrDesc = ex.Message + "WriteBuffer:clsSendMail : Error sending data to Smtp server.";
                mintErrNum = -3;
                throw new SmtpException("Error sending data to Smtp server.");
            }
        }
        /// <summary>
        /// One 20-second budget, counted from entry, covers both waiting for the first byte and
        /// reading the rest. If time runs out mid-reply, the partial text is returned without an
        /// error.
        /// </summary>
        private string ReadBuffer(NetworkStream ns)
        {						//'Read from the network stream
            Byte[] bDataBuff = new Byte[1024];			//'Bytes array (grown as the reply needs), need to convert to string for return
            int i = 0;						//'For the loop
            int iTimeOut;					//'Time lapse since last read 
            int iByte;						//'Bytes read from stream while building array

            iTimeOut = System.Environment.TickCount;			//'At entry we record tick count, loop while we haven't timed out (20 s)
            try
            {
                // Wait for the stream to become available - if response
                // from server is slow - it is possible to lock the app
                // this way?

                while (!ns.DataAvailable && (System.Environment.TickCount - iTimeOut) < 20000)
                {
                    //'Required to slow things down a bit or we get the following error:
                    //'error:- System.IO.IOException: The operation is not allowed on non-connected sockets.
                    //'Found on M$ newsgroups no resolution other than to 'slow down a bit'
                    System.Threading.Thread.Sleep(100);
                }
                if (!ns.DataAvailable)
                {
                    mstrErrDesc = "ReadBuffer:clsSendMail : No response received from Smtp server.";
                    mintErrNum = -4;
                    throw new SmtpException("No response received from Smtp server.");
                }
                // Reads byte by byte until the buffer ends with the final reply line. For example,
                // "250-a\r\n250 b\r\n" stops after the second line.
                while ((System.Environment.TickCount - iTimeOut) < 20000 && !System.Text.RegularExpressions.Regex.IsMatch(Encoding.ASCII.GetString(bDataBuff, 0, i), "(^|\n)[0-9]{3}( [^\n]*)?\r\n$"))
                {   //'Read on, over several packets if need be, until the reply's last line "NNN text" (the lines before it read "NNN-text")
                    if (!ns.DataAvailable)
                    {
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    // Doubles the buffer when it is full, e.g. 1024 to 2048 bytes, so long EHLO
                    // replies fit.
                    if (i == bDataBuff.Length) Array.Resize(ref bDataBuff, i * 2);
                    iByte = ns.ReadByte();
                    bDataBuff[i++] = (byte)iByte;
                }
            }
            catch (System.IO.IOException ex)
            { //'An exception occured while receiving data
                mstrErrDesc = ex.Message + "ReadBuffer:clsSendMail : Error receiving data from Smtp server.";
                mintErrNum = -5;
                throw new SmtpException("Error receiving data from Smtp server.");
            }
            return Encoding.ASCII.GetString(bDataBuff, 0, i);
        }

        public MessageType EmailMessageType
        {
            get { return this._emailMessageType; }
            set { this._emailMessageType = value; }
        }


        /// <summary>
        /// Scratch list for the attachment being encoded. MakeAtachmentOnFile hands it to
        /// lstAtachment and then resets it to null.
        /// </summary>
        public System.Collections.ArrayList strLine
        {
           get { return this._strLine; }
        }

        public void AddLineAtechment(string strLine)
        {
            if (_strLine == null)
            {																				
                //'create an arraylist if it doesn't exist
                _strLine = new System.Collections.ArrayList();							
            }
            _strLine.Add(strLine);													
        }
        
        public enum MessageType
        {
            Text = 0,
            HTML = 1
        }
        /// <summary>
        /// Reads the whole file, base64-encodes it, splits the text into lines, and adds exactly
        /// one list to lstAtachment.
        /// </summary>
        public void MakeAtachmentOnFile(string mstrAtachFile)
        {
        System.IO.FileStream objStream;		//'Stream to read in file
        byte[] dataExe;						//'After we read the file, the content is stored here
	    long TheLength;						//'Size of file
	    try
        {
	        objStream = new System.IO.FileStream(mstrAtachFile,System.IO.FileMode.Open, System.IO.FileAccess.Read) ;
	        dataExe = new Byte[objStream.Length];
	        TheLength = objStream.Read(dataExe, 0, (int)objStream.Length);
	        objStream.Close();
        } catch (Exception ex) {
	        mstrErrDesc = ex.Message + "MakeAtachmentOnFile:clsSendMail";
            mintErrNum = -6;
            lstAtachment.Add(new System.Collections.ArrayList());   //'keeps lstAtachment[i] on _atachment[i]
	        return;
	    }
        // If file opened OK, build the string from ASCII values

        string base64String;				//'Stores base 64 encoded converted 
        try
        {
	        base64String = Convert.ToBase64String(dataExe, 0, dataExe.Length);	
        }
        catch (System.ArgumentNullException ex)
        {
	        mstrErrDesc = ex.Message + "MakeAtachmentOnFile:clsSendMail:Binary data array is null.";
            mintErrNum = -7;
	        return;
        }

        string strTemp = "";		//'Temporary string to store each line
        string s = "";			//'The final built string array
        for (int i = 0; i < base64String.Length; i++)
        {
	        strTemp = base64String.Substring(i,1);		//'Store the char
	        s = s + strTemp;                            //'Build
	        // 76 characters is the MIME limit for base64 lines. For example, 200 encoded
	        // characters give lines of 76, 76 and 48.
	        if (s.Length == 76)
            {
                AddLineAtechment(s);
                s = "";				//'Check limit on line length, start again
	        }
	        // Flushes the last, shorter line once the final character has been added.
	        if ((s.Length > 0) && (i == (base64String.Length-1)))
            {
                AddLineAtechment(s);
            } //'Line terminator reached
	    strTemp = "";
    }
        lstAtachment.Add(_strLine);
        _strLine = null;
       
    }

        /// <summary>
        /// en-GB gives English day and month names whatever the machine culture is.
        /// </summary>
        public string FormatRFCDate(System.DateTime pubDate)
        {
	        string sDatePart;
	        sDatePart = "ddd, dd MMM yyyy HH:mm:ss zzz";
        System.Globalization.CultureInfo enGB = new System.Globalization.CultureInfo("en-GB");
        string strRetVal = pubDate.ToString(sDatePart, enGB);
        // "zzz" yields "+01:00"; removing the character at Length-3 drops the colon, giving
        // "+0100".
        strRetVal = strRetVal.Remove(strRetVal.Length - 3, 1);   //'zone as +hhmm
        
	    return strRetVal;
        }



        /// <summary>
        /// Runs the same handshake as SendEmail up to MAIL FROM, then quits without sending
        /// anything. Failures are logged through cErr and returned as false. A failed connect in
        /// the TcpClient constructor is outside the try and reaches the caller.
        /// </summary>
        public bool TestConnectToSmtp(string strSMTPUser, string strSMPTServer, int intSMPTPort, string strSMTPPass, string strMailFrom)
        {
            bool blnRetVal = true;
            string srlErr = "";

            //'This is an implementation of the SMTP protocol designed to allow
            //'simple submission of mail from a client to an SMTP server similar
            //'to rfc821 but adding authentication support through the AUTH command.

            using (TcpClient client = new TcpClient(strSMPTServer, intSMPTPort))
            using (NetworkStream stream = client.GetStream())
            {
                try
                {

                    int intResp = GetSmtpResponse(ReadBuffer(stream));
                    if (intResp != 220)
                    {
                        //'17-Oct-05 Port closed or server not ready to receive
                        //' transmission.
                        srlErr = "Błąd brak połączenia z portem";
                        throw new System.SystemException();
                    }
             
                    //' Client: Helo|Ehlo
                    //' Server: 251 OK|501|500
                    //'---------------------------------
                    WriteBuffer(stream, "ehlo -a" + "\r\n");
                    string strResp = ReadBuffer(stream);
                    intResp = GetSmtpResponse(strResp);
                    if (intResp == 501 || intResp == 500)
                    {
                        //'17-Oct-05 - tidy up on server
                        WriteBuffer(stream, "QUIT" + "\r\n");
                        srlErr = "Brak odpowiedzi poru i wskazania obiorcy SMTP";
                        throw new System.SystemException();
                    }

                    //'Initiate the login with authentication
                    if (strResp.IndexOf("AUTH PLAIN LOGIN") >= 0 || strResp.IndexOf("AUTH LOGIN PLAIN ") > 0 || strResp.IndexOf("AUTH LOGIN") >= 0)
                    {
                        WriteBuffer(stream, "AUTH LOGIN" + "\r\n");
                        intResp = GetSmtpResponse(ReadBuffer(stream));

                        //' 17-Oct-05 Amended to move 334 here to read response to
                        //' AUTH LOGIN only.

                        //'OK expecting 334 - since we've got an started the rediculous sequence of
                        //'sending username and password in base64 we may as well do it. If this
                        //'fails, we may as well give up!
                        if (intResp != 334)
                        {
                            srlErr = "Błąd inicjani logowania do servere SMTP (logaowanie z uwierzytelnianiem)";
                            throw new System.SystemException();
                        }
                        WriteBuffer(stream, Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes(strSMTPUser)) + "\r\n");
                        intResp = GetSmtpResponse(ReadBuffer(stream));
                        if (intResp != 334)
                        {
                            srlErr = "Błąd autoryzaji z serwerem SMTP:login nie poprawny lub nie istniejacy"; //'username not accepted.
                            throw new System.SystemException();
                        }
                        WriteBuffer(stream, Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes(strSMTPPass)) + "\r\n");
                        intResp = GetSmtpResponse(ReadBuffer(stream));
                        if (intResp != 235)
                        {
                            srlErr = "Błąd autoryzaji z serwerem SMTP:hasło nie poprawne dla logina"; //'password not accepted.
                            throw new System.SystemException();
                        }
                    }
                    //'Apparently successful login (or server not checking)
                    //'Send MAIL command containing our email
                    //'17-Oct-05 - changed email retreival from .To to .From
                    WriteBuffer(stream, "mail from:" + strMailFrom + "\r\n");
                    intResp = GetSmtpResponse(ReadBuffer(stream));
                    if ((intResp != 250) && (intResp != 251))
                    {   //'547-Message was undeliverable or
                        //'553-Email syntax error
                        srlErr = "Błąd zapisu do portu smtp-Err:mail from::250,251";
                        throw new System.SystemException();
                    }
                    // QUIT right after MAIL FROM is accepted, so no RCPT or DATA is ever sent.
                    WriteBuffer(stream,"QUIT" + "\r\n");

                }
                catch (Exception ex)
                {
                    WriteBuffer(stream, "QUIT" + "\r\n");
                    blnRetVal = false;
                    cErr.SaveErrLog(ex.Message + ":" + srlErr + ":TestConnectToSmtp:clsSendMail");
                }
            }
            return blnRetVal;
        }
        #endregion
    }
}
