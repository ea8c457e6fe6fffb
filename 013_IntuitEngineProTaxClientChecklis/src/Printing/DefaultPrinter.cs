using System;
using System.Drawing.Printing;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace Intuit.Engine.ProTaxClientChecklist.Printing
{

	/// <summary>
	/// Reads and sets the current user's default printer through the Win32 spooler calls.
	/// </summary>
	public class DefaultPrinter
	{
		/// <summary>
		/// Set the default printer by its name.
		/// </summary>
		/// <param name="name">The printer name as string.</param>

		[DllImport("winspool.drv",CharSet=CharSet.Auto,SetLastError=true)] 
		private static extern bool SetDefaultPrinter(string name); 

		/// <summary>
		/// The function retrieves the printer name of the default printer 
		/// for the current user on the local computer.
		/// </summary>
		/// <param name="buffer">name of the local printer.</param>
		/// <param name="bufferSize">size of the buffer.</param>

		[DllImport("winspool.drv",SetLastError=true)]
		private static extern bool GetDefaultPrinter(StringBuilder buffer, ref int bufferSize); 

		/// <summary>
		/// Win32 error codes checked after GetDefaultPrinter fails.
		/// </summary>
		const int errorInsufficientBuffer = 122; 
		const int errorNoDefaultPrinter = 2; 

		/// <summary>
		/// CTOR
		/// </summary>

		static DefaultPrinter()
		{
		}
		/// <summary>
		/// Get or sets the name of the default printer.
		/// </summary>

		public static string Name 
		{ 
			get
			{
        try {
            // Capacity in characters; a longer printer name fails with the insufficient-buffer
            // error instead of being truncated.
            int bufferSize = 100; 
            StringBuilder buffer = new StringBuilder(bufferSize); 
            bool success = GetDefaultPrinter(buffer,ref bufferSize); 
            if (!success) 
            { 
                int err = Marshal.GetLastWin32Error(); 
                switch (err) 
                { 
                    // No default printer is configured, so null is the only path that yields null.
                    case errorNoDefaultPrinter: 
                        return null; 
                    case errorInsufficientBuffer: 
                        throw new 	Win32Exception(err,"Buffer for printer name too small"); 
                    default: 
                        throw new Win32Exception(err); 
                } 
            } 
            return buffer.ToString();
        } catch { return ""; }

      
		}
			set
			{
				// Changes the default for the whole user session, not only for this process.
				bool success = SetDefaultPrinter(value); 
				if (!success)
					throw new Win32Exception(Marshal.GetLastWin32Error()); 
			}
		}
	}
}
