namespace JournalThumb
{
   using System.Runtime.InteropServices;
   using System.Security;

   /// <summary>
   /// Module level functions
   /// </summary>
   class Module
   {
      /// <summary>
      /// Create a new Windows COM instance of the specified interface
      /// </summary>
      /// <param name="rclsid">Reference to the interface GUID</param>
      /// <param name="pUnkOuter">Unknown pointer to outer aggregated interface</param>
      /// <param name="dwClsContext">Instantiation context</param>
      /// <param name="riid">ID of interface to instantiate</param>
      /// <param name="ppv">Pointer to returned interface</param>
      [SuppressUnmanagedCodeSecurity]
      [DllImport("ole32.dll", PreserveSig=true)]
      unsafe public static extern int CoCreateInstance( _GUID* rclsid,
                                                      IUnknown* pUnkOuter,
                                                      uint dwClsContext,
                                                      _GUID* riid,
                                                      void** ppv );

      /// <summary>
      /// As with CoCreateInstance, PreserveSig keeps the HRESULT as the int return value instead of
      /// turning failures into exceptions, so callers must check it, and
      /// SuppressUnmanagedCodeSecurity skips the permission stack walk on each call.
      /// </summary>
      [SuppressUnmanagedCodeSecurity]
      [DllImport("ole32.dll", PreserveSig=true)]
      unsafe public static extern int s( void* pidl,
                                        uint dwFlags,
                                        void* pbo );
   }
}
