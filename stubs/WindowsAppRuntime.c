/* Plain stand-in for the Windows App SDK runtime (Microsoft.WindowsAppRuntime.dll), built off Windows only
   by the test project into its output as libMicrosoft.WindowsAppRuntime.dll.so: the app's module
   initializer (AutoInitialize.cs) calls this export. Nothing is loaded; it reports success. */
int WindowsAppRuntime_EnsureIsLoaded(void)
{
    return 0;
}
