/*
 * Lets managed code call a COM control and hook its connection point through COM interop.
 * _DFtpCientOCX lists the control's dispatch methods, and the FtpCientOCX interface ties them to
 * the FtpCientOCXClass coclass. The runtime supplies the coclass's extern methods, marshalling
 * string arguments as BSTRs and forwarding each call to the COM object. The event side pairs an
 * empty dispatch interface with a provider. That provider takes the control as an
 * IConnectionPointContainer, finds one connection point in Init and keeps a list of sink helpers.
 * On Dispose or finalization it unadvises each helper's cookie, then releases the connection
 * point.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FtpCientOCXLib
{
	/// <summary>
	/// Implements the member-less event interface, so it carries no handlers;
	/// ReleaseConnectionPoint uses it only for its cookie.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _DFtpCientOCXEvents_SinkHelper : _DFtpCientOCXEvents
	{
		// Fields
		public int m_dwCookie;

		// Methods
		internal _DFtpCientOCXEvents_SinkHelper()
		{
            // Starts at zero until a real cookie is stored, so a helper never advised holds 0.
            this.m_dwCookie = 0;
		}
	}

	internal sealed partial class _DFtpCientOCXEvents_EventProvider : _DFtpCientOCXEvents_Event, global::System.IDisposable {
		// Fields
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds only _DFtpCientOCXEvents_SinkHelper objects, because ReleaseConnectionPoint casts
		/// every entry to that type in its foreach and any other type would throw
		/// InvalidCastException.
		/// </summary>
		private global::System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Stays null until Init succeeds; ReleaseConnectionPoint checks it to decide whether there
		/// is anything to unadvise or release.
		/// </summary>
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		// Methods
		private void Init() {
			// Looks up the control's connection point for the event interface ID built from the
			// byte array, stores it, and only then creates the sink list.
			global::System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            global::System.Guid rIID = new global::System.Guid(new byte[] { 0x08, 120, 0x8b, 0x7c, 0xcc, 0xc6, 0xee, 0x47, 0xaf, 0x47, 0xf1, 4, 0x79, 0x51, 0x4b, 0x42 });

            // FindConnectionPoint reports failure by throwing, so if the control has no such
            // point, this method stops here and neither field below is assigned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref rIID, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;

            // Created after the lookup, so a failed lookup leaves both m_ConnectionPoint and this
            // list unset.
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
		}

		/// <summary>
		/// The argument is the COM control itself; the cast throws InvalidCastException if it does
		/// not implement IConnectionPointContainer.
		/// </summary>
		public _DFtpCientOCXEvents_EventProvider(object container) {
            // Only stores the container; no connection point is looked up until Init runs.
            this.m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		/// <summary>
		/// Releases the connection point now instead of waiting for the garbage collector.
		/// </summary>
		public void Dispose() {
            this.ReleaseConnectionPoint();
            // Stops the finalizer from calling ReleaseConnectionPoint a second time after Dispose
            // has already done it.
            global::System.GC.SuppressFinalize(this);
		}
	}

	internal sealed partial class _DFtpCientOCXEvents_EventProvider {
		// Methods
		~_DFtpCientOCXEvents_EventProvider() {
			// Backstop for when Dispose was never called: the sinks are unadvised and the COM
			// reference dropped when the provider is collected.
			this.ReleaseConnectionPoint();
		}

		/// <summary>
		/// Shared by Dispose and the finalizer; with a null connection point it does nothing.
		/// </summary>
		private void ReleaseConnectionPoint() {
			if (this.m_ConnectionPoint != null) {
				// Each sink is detached with its own cookie while the connection point reference
				// is still live, which is why this loop must come before ReleaseComObject.
				foreach (_DFtpCientOCXEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
					this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				}
				// Drops the runtime callable wrapper's reference to the connection point; after
				// this the field must not be used for further calls.
				global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
			}
		}
	}

	/// <summary>
	/// The control's event interface. The control declares no events, so it has no members.
	/// </summary>
	[ComImport, Guid("7C8B7808-C6CC-47EE-AF47-F10479514B42"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable))]
	public interface _DFtpCientOCXEvents
	{
	}

	/// <summary>
	/// ComEventInterface links the event interface to _DFtpCientOCXEvents_EventProvider, so the
	/// runtime uses that provider when events are hooked through this interface; ComVisible(false)
	/// keeps it from being exported back to COM.
	/// </summary>
	[ComEventInterface(typeof(_DFtpCientOCXEvents), typeof(_DFtpCientOCXEvents_EventProvider)), ComVisible(false)]
	public interface _DFtpCientOCXEvents_Event
	{
	}
 
    /// <summary>
    /// FDual marks a dual interface, callable by vtable as well as through IDispatch, so member
    /// order fixes the vtable slots: reordering, inserting or removing members would shift every
    /// later call to the wrong native method.
    /// </summary>
    [ComImport, Guid("88af684d-23eb-4fb6-9c3d-c473133ad0f2"), TypeLibType((short)((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual) | TypeLibTypeFlags.FDispatchable))]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public interface _DFtpCientOCX
	{
		/// <summary>
		/// Each DispId is the number the control uses for the method when called through IDispatch,
		/// and FtpCientOCXClass must repeat the same number for the same member.
		/// </summary>
		[DispId((int)1)]
		bool Open([MarshalAs(UnmanagedType.BStr)] string strAddress, [MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strPassword, int nPort);
		[DispId((int)2)]
		bool Close();
		[DispId((int)3)]
		bool DownLoad([MarshalAs(UnmanagedType.BStr)] string RemoteFile, [MarshalAs(UnmanagedType.BStr)] string LocalFile);
		[DispId((int)4)]
		bool UpLoad([MarshalAs(UnmanagedType.BStr)] string LocalFile, [MarshalAs(UnmanagedType.BStr)] string RemoteFile);
		[DispId((int)5)]
		bool LocalDelete([MarshalAs(UnmanagedType.BStr)] string LocalFile);
		[DispId((int)6)]
		bool RemoteDelete([MarshalAs(UnmanagedType.BStr)] string RemoteFile);
		[DispId((int)7)]
		bool LRD([MarshalAs(UnmanagedType.BStr)] string LocalDir);
		[DispId((int)8)]
		bool RRD([MarshalAs(UnmanagedType.BStr)] string RemoteDir);
		[DispId((int)9)]
		bool LMD([MarshalAs(UnmanagedType.BStr)] string LocalDir);
		[DispId((int)10)]
		bool RMD([MarshalAs(UnmanagedType.BStr)] string RemoteDir);
		/// <summary>
		/// Returns a BSTR that the marshaller turns into a managed string; the same holds for RCD,
		/// LocalFileFind, RemoteFileList, GetSystemDrive and RPWD.
		/// </summary>
		[DispId((int)11)][return: MarshalAs(UnmanagedType.BStr)]
		string LCD([MarshalAs(UnmanagedType.BStr)] string LocalDir);
		[DispId((int)12)][return: MarshalAs(UnmanagedType.BStr)]
		string RCD([MarshalAs(UnmanagedType.BStr)] string RemoteDir);
		[DispId((int)13)][return: MarshalAs(UnmanagedType.BStr)]
		string LocalFileFind([MarshalAs(UnmanagedType.BStr)] string LocalFile);
		[DispId((int)14)]
		bool FtpUpLoad([MarshalAs(UnmanagedType.BStr)] string sLocalFile, [MarshalAs(UnmanagedType.BStr)] string sRemoteFile);
		[DispId((int)15)]
		bool FtpDownLoad([MarshalAs(UnmanagedType.BStr)] string sRemoteFile, [MarshalAs(UnmanagedType.BStr)] string sLocalFile);
		/// <summary>
		/// The flag is passed as a 32-bit int, not a bool, so callers supply a number.
		/// </summary>
		[DispId((int)0x10)]
		bool SetCreateLog(int bLogflag);
		[DispId((int)0x11)]
		bool RemoteFileFind([MarshalAs(UnmanagedType.BStr)] string strRemoteFilePath);
		[DispId((int)0x12)][return: MarshalAs(UnmanagedType.BStr)]
		string RemoteFileList();
		[DispId((int)0x13)]
		bool LocalFolderDelete([MarshalAs(UnmanagedType.BStr)] string LocalFolder);
		/// <summary>
		/// Takes the same four arguments in the same order as Open under DispId 1.
		/// </summary>
		[DispId((int)20)]
		bool OpenPassive([MarshalAs(UnmanagedType.BStr)] string strAddress, [MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strPassword, int nPort);
		/// <summary>
		/// One of only two methods that return a number instead of bool or string; the int comes
		/// back as the control produced it.
		/// </summary>
		[DispId((int)0x15)]
		int RecFileSavePeriod([MarshalAs(UnmanagedType.BStr)] string szMonthOrDay, int delPeriod, [MarshalAs(UnmanagedType.BStr)] string szDateToday, [MarshalAs(UnmanagedType.BStr)] string szRootDir);
		[DispId((int)0x16)]
		bool PutHttpUPFileInfo([MarshalAs(UnmanagedType.BStr)] string strFileName, [MarshalAs(UnmanagedType.BStr)] string strServerIPAddress, [MarshalAs(UnmanagedType.BStr)] string strPageUrl, [MarshalAs(UnmanagedType.BStr)] string strServerFilPath, [MarshalAs(UnmanagedType.BStr)] string strCharSet, [MarshalAs(UnmanagedType.BStr)] string strLocation);
		[DispId((int)0x17)][return: MarshalAs(UnmanagedType.BStr)]
		string GetSystemDrive();
		[DispId((int)0x18)]
		bool PutHttpsUPFileInfo([MarshalAs(UnmanagedType.BStr)] string strFileName, [MarshalAs(UnmanagedType.BStr)] string strServerIPAddress, [MarshalAs(UnmanagedType.BStr)] string strPageUrl, [MarshalAs(UnmanagedType.BStr)] string strServerFilPath, [MarshalAs(UnmanagedType.BStr)] string strCharSet, [MarshalAs(UnmanagedType.BStr)] string strLocation);
		[DispId((int)0x19)][return: MarshalAs(UnmanagedType.BStr)]
		string RPWD();
		[DispId((int)0x1a)]
		bool LocalFileMove([MarshalAs(UnmanagedType.BStr)] string srcFileName, [MarshalAs(UnmanagedType.BStr)] string destFileName);
		[DispId((int)0x1b)]
		bool RemoteFileMove([MarshalAs(UnmanagedType.BStr)] string srcFileName, [MarshalAs(UnmanagedType.BStr)] string destFileName);
		/// <summary>
		/// Both the argument and the result are 16-bit shorts, so larger day counts must be
		/// narrowed by the caller.
		/// </summary>
		[DispId((int)0x1c)]
		short DeleteLogFile(short nDayRange);
	}
 
	/// <summary>
	/// CoClass lets managed code write new FtpCientOCX(), which the compiler turns into creation of
	/// FtpCientOCXClass, and the result is used through this interface.
	/// </summary>
	[ComVisible(true), System.Security.SuppressUnmanagedCodeSecurity, CoClass(typeof(FtpCientOCXClass)), ComImport, Guid("59129999-2040-4f1e-b9c0-224bb8523915")]
	public interface FtpCientOCX : _DFtpCientOCX
	{
	}

	/// <summary>
	/// ComSourceInterfaces names the event interface by its full type name in a
	/// double-null-terminated list, so renaming that interface or its namespace requires editing
	/// this string. FCanCreate marks the class as creatable through COM.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("59129999-2040-4F1E-B9C0-224BB8523915"), ComSourceInterfaces("FtpCientOCXLib._DFtpCientOCXEvents\0\0")]
	public class FtpCientOCXClass : _DFtpCientOCX, FtpCientOCX, _DFtpCientOCXEvents_Event 
	{
	    /// <summary>
	    /// InternalCall on an extern ComImport method means the runtime supplies the body as a call
	    /// into the COM object. PreserveSig keeps the declared return value as is instead of
	    /// turning an HRESULT into an exception. Every method below follows this pattern.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)1)]
	    public extern virtual bool Open([MarshalAs(UnmanagedType.BStr)] string strAddress, [MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strPassword, int nPort);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)2)]
	    public extern virtual bool Close();

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)3)]
	    public extern virtual bool DownLoad([MarshalAs(UnmanagedType.BStr)] string RemoteFile, [MarshalAs(UnmanagedType.BStr)] string LocalFile);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)4)]
	    public extern virtual bool UpLoad([MarshalAs(UnmanagedType.BStr)] string LocalFile, [MarshalAs(UnmanagedType.BStr)] string RemoteFile);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)5)]
	    public extern virtual bool LocalDelete([MarshalAs(UnmanagedType.BStr)] string LocalFile);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)6)]
	    public extern virtual bool RemoteDelete([MarshalAs(UnmanagedType.BStr)] string RemoteFile);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)7)]
	    public extern virtual bool LRD([MarshalAs(UnmanagedType.BStr)] string LocalDir);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)8)]
	    public extern virtual bool RRD([MarshalAs(UnmanagedType.BStr)] string RemoteDir);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)9)]
	    public extern virtual bool LMD([MarshalAs(UnmanagedType.BStr)] string LocalDir);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)10)]
	    public extern virtual bool RMD([MarshalAs(UnmanagedType.BStr)] string RemoteDir);

	    [return: MarshalAs(UnmanagedType.BStr)]
	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)11)]
	    public extern virtual string LCD([MarshalAs(UnmanagedType.BStr)] string LocalDir);

	    [return: MarshalAs(UnmanagedType.BStr)]
	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)12)]
	    public extern virtual string RCD([MarshalAs(UnmanagedType.BStr)] string RemoteDir);

	    [return: MarshalAs(UnmanagedType.BStr)]
	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)13)]
	    public extern virtual string LocalFileFind([MarshalAs(UnmanagedType.BStr)] string LocalFile);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)14)]
	    public extern virtual bool FtpUpLoad([MarshalAs(UnmanagedType.BStr)] string sLocalFile, [MarshalAs(UnmanagedType.BStr)] string sRemoteFile);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)15)]
	    public extern virtual bool FtpDownLoad([MarshalAs(UnmanagedType.BStr)] string sRemoteFile, [MarshalAs(UnmanagedType.BStr)] string sLocalFile);

	    /// <summary>
	    /// DispIds here are written in decimal where the interface uses hex: 16 here equals 0x10
	    /// there, and both must stay equal.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)16)]
	    public extern virtual bool SetCreateLog(int bLogflag);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)17)]
	    public extern virtual bool RemoteFileFind([MarshalAs(UnmanagedType.BStr)] string strRemoteFilePath);

	    [return: MarshalAs(UnmanagedType.BStr)]
	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)18)]
	    public extern virtual string RemoteFileList();

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)19)]
	    public extern virtual bool LocalFolderDelete([MarshalAs(UnmanagedType.BStr)] string LocalFolder);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)20)]
	    public extern virtual bool OpenPassive([MarshalAs(UnmanagedType.BStr)] string strAddress, [MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strPassword, int nPort);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)21)]
	    public extern virtual int RecFileSavePeriod([MarshalAs(UnmanagedType.BStr)] string szMonthOrDay, int delPeriod, [MarshalAs(UnmanagedType.BStr)] string szDateToday, [MarshalAs(UnmanagedType.BStr)] string szRootDir);

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)22)]
	    public extern virtual bool PutHttpUPFileInfo([MarshalAs(UnmanagedType.BStr)] string strFileName, [MarshalAs(UnmanagedType.BStr)] string strServerIPAddress, [MarshalAs(UnmanagedType.BStr)] string strPageUrl, [MarshalAs(UnmanagedType.BStr)] string strServerFilPath, [MarshalAs(UnmanagedType.BStr)] string strCharSet, [MarshalAs(UnmanagedType.BStr)] string strLocation);

	    [return: MarshalAs(UnmanagedType.BStr)]
	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)23)]
	    public extern virtual string GetSystemDrive();

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)24)]
	    public extern virtual bool PutHttpsUPFileInfo([MarshalAs(UnmanagedType.BStr)] string strFileName, [MarshalAs(UnmanagedType.BStr)] string strServerIPAddress, [MarshalAs(UnmanagedType.BStr)] string strPageUrl, [MarshalAs(UnmanagedType.BStr)] string strServerFilPath, [MarshalAs(UnmanagedType.BStr)] string strCharSet, [MarshalAs(UnmanagedType.BStr)] string strLocation);

	    [return: MarshalAs(UnmanagedType.BStr)]
	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)25)]
	    public extern virtual string RPWD();

	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)26)]
	    public extern virtual bool LocalFileMove([MarshalAs(UnmanagedType.BStr)] string srcFileName, [MarshalAs(UnmanagedType.BStr)] string destFileName);

	    /// <summary>
	    /// From here the DispIds go back to hex, with 0x1b being 27, matching the interface's
	    /// RemoteFileMove.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)0x1b)]
	    public extern virtual bool RemoteFileMove([MarshalAs(UnmanagedType.BStr)] string srcFileName, [MarshalAs(UnmanagedType.BStr)] string destFileName);

	    /// <summary>
	    /// Last dispatch member, 0x1c or 28; a new method would need a new DispId and matching
	    /// entries in both _DFtpCientOCX and this class, in the same order.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	    [DispId((int)0x1c)]
	    public extern virtual short DeleteLogFile(short nDayRange);
	}
}
