/*
 * Exposes one lazily created LoginProcess that wraps AudioCompute's login_ calls for a scrip file
 * and a functional-module file. The create and set methods delete any existing file first and then
 * return the native result. The check and get methods return -1 when the file is absent. Otherwise
 * check returns the native result, and get decodes text from a 4096-byte unmanaged buffer that the
 * native call fills.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;



namespace Elite.galnoFen.Business
{
    public class LoginProcess
    {
        protected static LoginProcess _instance;
        public static LoginProcess Instance
        {

            get
            {
                // The instance is created on first access and reused afterwards.
                if (_instance == null)
                    _instance = new LoginProcess();
                return _instance;
            }
        }
        public int CreateScrip(string username,string psw,string file)
        {
            // An existing file is removed so the native call never sees a previous file at this
            // path.
            if (System.IO.File.Exists(file))
            {
                System.IO.File.Delete(file);
            }
            return AudioCompute.login_CreateScrip(username, psw, file);
        }

        public int CheckScrip(string username, string psw, string file)
        {
            if (!System.IO.File.Exists(file))
            {
                return -1;
            }
            else return AudioCompute.login_CheckScrip(username, psw, file);
        }

        public int GetFunctionalModule(string file, ref string info)
        {
            if (!System.IO.File.Exists(file))
            {
                info = null;
                return -1;
            }
            else
            {
                // The unmanaged buffer is freed on both the success and the failure path.
                int size = 4096;
                IntPtr p = Marshal.AllocHGlobal(size);
                int ret = AudioCompute.login_GetModule(file, p);
                if (ret == 0)
                {
                    byte[] arrinfo = new byte[size];
                    Marshal.Copy(p, arrinfo, 0, size);
                    Marshal.FreeHGlobal(p);

                    byte[] arrinfo1 = new byte[size];
                    // Bytes are copied up to and including the first 93 (ASCII ']'), and the bytes
                    // after it stay zero. If no 93 occurs, all 4096 bytes are copied.
                    for (int i = 0; i < size; i++)
                    {

                        arrinfo1[i] = arrinfo[i];
                        if (arrinfo[i] == 93)
                            break;
                    }

                    // The whole 4096-byte array is decoded with the system's default encoding.
                    info = System.Text.Encoding.Default.GetString(arrinfo1);
                    return 0;
                }
                else
                {
                    Marshal.FreeHGlobal(p);
                    return -1;
                }
            }

            
        }

        public int SetFunctionalModule(string file, string info)
        {
            if (System.IO.File.Exists(file))
            {
                System.IO.File.Delete(file);
            }
            return AudioCompute.login_SetModule(file, info);
        }

    }
}
