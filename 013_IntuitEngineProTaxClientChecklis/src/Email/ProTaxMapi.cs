/*
 * Sends a checklist email with an attachment through the MapiEmail library, and the class is
 * exposed to COM. Callers set the properties and may call isValidEmailAddress, which checks only
 * the client address. They then call SendMail, which passes the firm address, client address,
 * subject, body and attachment path to a single MapiEmail send call.
 */
using System;
using MapiEmail;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace Intuit.Engine.ProTaxClientChecklist.Email
{
	[ComVisibleAttribute(true)]
	public class ProTaxMapi: IEmailService
	{
		private string mClientEmail;
		private string mFirmEmail;
		private string mFirmName = null;

		private string mEmailSubject; 
		private string mEmailBody;
		private string mPDFPath;
		public string mClientName;

		public string ClientEmail
		{
			get{return this.mClientEmail;}
			set{this.mClientEmail = value;}
		}

		public string FirmEmail
		{
			get{return this.mFirmEmail;}
			set{this.mFirmEmail = value;}
		}

		public string FirmName
		{
			get{return this.mFirmName;}
			set{this.mFirmName = value;}
		}

		public string EmailSubject
		{
			get{return this.mEmailSubject;}
			set{this.mEmailSubject = value;}
		}

		public string EmailBody
		{
			get{return this.mEmailBody;}
			set{this.mEmailBody = value;}
		}

		public string PDFPath
		{
			get{return this.mPDFPath;}
			set{mPDFPath = value;}
		}

		public string ClientName
		{
			get{return this.mClientName;}
			set{this.mClientName = value;}
		}


		public bool SendMail()
		{
			if(mPDFPath == null)
				return false;
			MapiEmail.Email email = new MapiEmail.Email();

			var emailClient = email.EmailClient;
			String ResultString;
		
			ResultString = email.SendEmail(String.Empty, mFirmEmail, mClientEmail, String.Empty, mEmailSubject, mEmailBody, mPDFPath);
			
			//clears all globals in plug-in dll.
			mFirmEmail = String.Empty;
			// Addresses, subject and body are cleared before the result is checked, so they must
			// be set again after any send, whether it worked or not; the path and names are kept.
			mClientEmail = String.Empty;
			mEmailSubject = String.Empty;
			mEmailBody = String.Empty;
			//keeps any Com Registrator from leaving the COM process open.
			if (ResultString != "OK [0]")
			{
				// Any result other than exactly "OK [0]" disposes the mail object first and then
				// becomes the exception message.
				email.Dispose();
				throw new System.Exception(ResultString);
			}
			email.Dispose();
			return true;
		}

		public bool isValidEmailAddress()
		{
			if(String.IsNullOrEmpty(mClientEmail))
				return false;

			String RegEx="^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}" +
			@"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
			@".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"; 
			
			Regex re=new Regex(RegEx);
	   
			if (re.IsMatch(mClientEmail))
				return true;
			else
				return false;
		}

	}


}
