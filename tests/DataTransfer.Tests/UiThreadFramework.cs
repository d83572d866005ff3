using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("Tests.UiThreadFramework", "DataTransfer.Tests")]

namespace Tests
{
    /// <summary>
    /// Runs the tests on one thread that pumps window messages, as the program runs on its UI thread. The tests put a
    /// window synchronization context on it (StandInServer.Ensure), so the web service client's answers and xunit's own
    /// continuations are posted there; on a thread that stops pumping when a test returns, a test that ends before an
    /// answer has come in leaves xunit waiting for ever.
    /// </summary>
    public class UiThreadFramework : XunitTestFramework
    {
        public UiThreadFramework(IMessageSink sink) : base(sink) { }

        protected override ITestFrameworkExecutor CreateExecutor(AssemblyName assemblyName)
        {
            return new Executor(assemblyName, SourceInformationProvider, DiagnosticMessageSink);
        }

        class Executor : XunitTestFrameworkExecutor
        {
            public Executor(AssemblyName assemblyName, ISourceInformationProvider info, IMessageSink sink) : base(assemblyName, info, sink) { }

            protected override void RunTestCases(IEnumerable<IXunitTestCase> testCases, IMessageSink sink, ITestFrameworkExecutionOptions options)
            {
                Thread ui = new Thread(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    base.RunTestCases(testCases, sink, options);
                    Application.Run();
                }) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
            }
        }
    }
}
