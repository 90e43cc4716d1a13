/*
 * Starts the WinUI application on an STA thread.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using WinRT;
using System.Threading;

namespace MViewListener;
public static class Program
{
   [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
   [global::System.Diagnostics.DebuggerNonUserCode]
   [global::System.STAThreadAttribute]
   static void Main(string[] args)
   {
      // COM wrappers are set up before XAML starts.
      ComWrappersSupport.InitializeComWrappers();
      global::Microsoft.UI.Xaml.Application.Start((p) => {
      // The context is installed before App is created so that its awaits resume on the UI
      // dispatcher.
      SynchronizationContext.SetSynchronizationContext(new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread()));
      new App();
      });
   }
}
