/*
 * Broadcasts registered window messages to all top-level windows, so a separate native program
 * registering the same names can react to start, stop and shutdown requests. Each message id is
 * registered on first use and cached in a field, because RegisterWindowMessage returns the same id
 * for the same string system-wide. PostMessage queues the message and returns without waiting for
 * any receiver. Disposing releases the window handle, if one is assigned.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices; // <= needed for DLLImport


namespace CSharpMessaging
{
  public class clsWindowMessaging : NativeWindow ,IDisposable
  {
    // Constructor ...
    public clsWindowMessaging()
		{
  

		}


    [DllImport("user32.dll",
      EntryPoint = "RegisterWindowMessage")]
    public static extern IntPtr RegisterWindowMessage(string lpString);

    [DllImport("user32.dll",
      EntryPoint = "FindWindow")]
    public static extern IntPtr FindWindow(string lpClassName,
      string lpWindowName);

    [DllImport("user32.dll",
      EntryPoint = "PostMessage")]
    public static extern IntPtr PostMessage(IntPtr hwnd, IntPtr wMsg
      , int wParam, int lParam);

  

    /// <summary>
    /// Win32 value that tells PostMessage to deliver to every top-level window instead of one
    /// window.
    /// </summary>
    private const int HWND_BROADCAST = 0xffff;
    /// <summary>
    /// Zero means not registered yet; RegisterWindowMessage also returns zero on failure, so a
    /// failed registration is retried on the next access.
    /// </summary>
    private IntPtr CSHARP_TO_CMessageId_Start = IntPtr.Zero;
    private IntPtr CSHARP_TO_CMessageId_Stop = IntPtr.Zero;
    private IntPtr CSHARP_TO_CMessageId_Shutdown = IntPtr.Zero;
    /// <summary>
    /// Names passed to RegisterWindowMessage; the receiving program must register identical strings
    /// to obtain matching ids.
    /// </summary>
    private string MSG_CSHARP_TO_C_Start = "305A0848-D183-44a3-A22E-92A2FD0797BA";
    private string MSG_CSHARP_TO_C_Stop = "1AF7BE61-A502-4805-A79D-0C0027360EB6";
    private string MSG_CSHARP_TO_C_Shutdown = "§SHUTDOWN_AX3§";

    // Send Shutdown message functions
    public void SendMessageToC_Shutdown( )
    {
      IntPtr hWnd = (IntPtr)HWND_BROADCAST;
      // Registers the shutdown message lazily, the same way the CSHARP_TO_C_MessageId_Shutdown
      // getter does.
      if(IntPtr.Zero.Equals(CSHARP_TO_CMessageId_Shutdown))
      {
        CSHARP_TO_CMessageId_Shutdown = RegisterWindowMessage(MSG_CSHARP_TO_C_Shutdown);
      }
      IntPtr message   = CSHARP_TO_CMessageId_Shutdown;
      if(!IntPtr.Zero.Equals(hWnd))
        PostMessage(hWnd, message, 0, 0);
    }

    public void SendMessageToC_Start()
    {
      IntPtr hWnd = (IntPtr)HWND_BROADCAST;
      // Reading the property registers the message on the first call and reuses the cached id
      // afterwards.
      IntPtr message   = CSHARP_TO_C_MessageId_Start;
      if(!IntPtr.Zero.Equals(hWnd))
        PostMessage(hWnd, message, 0, 0);
      
    }
    public void SendMessageToC_Stop( )
    {
      IntPtr hWnd = (IntPtr)HWND_BROADCAST;
      IntPtr message   = CSHARP_TO_C_MessageId_Stop;
      if(!IntPtr.Zero.Equals(hWnd))
        PostMessage((IntPtr)HWND_BROADCAST, message, 0, 0);
    }


    public IntPtr CSHARP_TO_C_MessageId_Shutdown
    {
      get
      {
        if(IntPtr.Zero.Equals(CSHARP_TO_CMessageId_Shutdown))
        {
          CSHARP_TO_CMessageId_Shutdown = RegisterWindowMessage(MSG_CSHARP_TO_C_Shutdown);
        }
        return CSHARP_TO_CMessageId_Shutdown;
      }
    }

    public IntPtr CSHARP_TO_C_MessageId_Start{
      get
      {
        if(IntPtr.Zero.Equals(CSHARP_TO_CMessageId_Start))
        {
          CSHARP_TO_CMessageId_Start = RegisterWindowMessage(MSG_CSHARP_TO_C_Start);
          
        }
        return CSHARP_TO_CMessageId_Start;
      }
    }

    public IntPtr CSHARP_TO_C_MessageId_Stop
    {
      get
      {
        if(IntPtr.Zero.Equals(CSHARP_TO_CMessageId_Stop))
        {
          CSHARP_TO_CMessageId_Stop = RegisterWindowMessage(MSG_CSHARP_TO_C_Stop);
        }
        return CSHARP_TO_CMessageId_Stop;
      }
    }
    private bool disposed = false;
    #region "Release on finalize"
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposed flag makes repeated calls release the handle at most once.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!this.disposed)
      {
        if (!this.Handle.Equals(IntPtr.Zero))
        {
          this.ReleaseHandle();         
        }
      }
      disposed = true;
    }

    /// <summary>
    /// Runs only when Dispose was not called, since Dispose suppresses finalization.
    /// </summary>
    ~clsWindowMessaging()
    {
      Dispose(false);
    }
    #endregion
  }

}
