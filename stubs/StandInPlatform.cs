// Stand-in platform, not the real one: it takes the place of Xamarin.Forms' Android platform so
// that Cylazo X runs in a console. Nothing is drawn; alerts and action sheets are printed and
// answered with Answer / ActionSheetAnswer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Cylazo.X.Host
{
    public class StandInPlatform : IPlatformServices, ISystemResourcesProvider
    {
        /// <summary>What an alert with two buttons answers: true for the accept button.</summary>
        public static bool Answer { get; set; } = true;

        /// <summary>Picks the answer of an action sheet from its buttons; the first by default.</summary>
        public static Func<string[], string> ActionSheetAnswer { get; set; } = buttons => buttons.FirstOrDefault();

        /// <summary>Every alert and action sheet shown, as printed.</summary>
        public static List<string> Shown { get; } = new List<string>();

        private static bool _initialized;

        public static void Init()
        {
            if (_initialized)
                return;
            _initialized = true;
            var platform = new StandInPlatform();
            Device.PlatformServices = platform;
            DependencyService.Register<ISystemResourcesProvider, StandInPlatform>();
            MessagingCenter.Subscribe<Page, AlertArguments>(platform, Page.AlertSignalName, (page, args) =>
            {
                Show($"ALERT {args.Title}: {args.Message} [{args.Accept}/{args.Cancel}]");
                args.SetResult(args.Accept != null && Answer);
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(platform, Page.ActionSheetSignalName, (page, args) =>
            {
                var buttons = args.Buttons.ToArray();
                Show($"ACTION SHEET {args.Title}: {string.Join(", ", buttons)}");
                args.SetResult(ActionSheetAnswer(buttons));
            });
        }

        /// <summary>Marks the application's pages as shown on the platform, so that they may display alerts.</summary>
        public static void Attach(Application app)
        {
            Enable(app.MainPage);
            app.DescendantAdded += (s, e) => Enable(e.Element);
            app.ModalPushing += (s, e) => Enable(e.Modal);
        }

        private static void Enable(Element element)
        {
            if (element is VisualElement visual)
                visual.IsPlatformEnabled = true;
            foreach (var child in element.LogicalChildren)
                Enable(child);
        }

        private static void Show(string text)
        {
            lock (Shown)
                Shown.Add(text);
            Console.WriteLine(text);
        }

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => "StandIn";

        /// <summary>
        /// Runs the action at once on the calling thread; Xamarin.Forms on Android queues it to the
        /// UI thread instead.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new StandInTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        /// <summary>
        /// Gives 14 for every named size, where Android gives a size that depends on the NamedSize.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Gives a null stream instead of fetching the URI.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(null);

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("No storage on the stand-in platform");

        public void OpenUriAction(Uri uri) => Console.WriteLine($"OPEN {uri}");

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => { if (!callback()) timer.Dispose(); }, null, interval, interval);
        }

        public void QuitApplication()
        {
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        private class StandInTicker : Ticker
        {
            /// <summary>
            /// Enabling does nothing, so unlike a real ticker no frames are sent and animations
            /// never advance.
            /// </summary>
            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }
    }
}
