// Stand-in for drawing the screen (no Android device here): a plain text renderer. It tells
// what the screen shows, line by line: the application's pages, the open popups on top, alerts,
// the notifications posted and the URIs handed to other apps. A touch on a line reaches the
// view that the line shows, as a tap on the device would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Internals;
using AndroidApplication = Android.App.Application;
using NotificationManager = Android.App.NotificationManager;

namespace Xamarin.Forms.Platform.Android
{
    public static class Screen
    {
        private static readonly List<Uri> opened = new List<Uri>();
        private static readonly List<AlertArguments> alerts = new List<AlertArguments>();
        private static readonly ConditionalWeakTable<ListView, Dictionary<object, Cell>> rows = new ConditionalWeakTable<ListView, Dictionary<object, Cell>>();

        public static IReadOnlyList<Uri> OpenedUris
        {
            get { lock (opened) return opened.ToArray(); }
        }

        internal static void OpenUri(Uri uri)
        {
            lock (opened) opened.Add(uri);
        }

        internal static void ShowAlert(AlertArguments alert)
        {
            lock (alerts) alerts.Add(alert);
        }

        internal static void CloseAlerts()
        {
            lock (alerts) alerts.Clear();
        }

        public static string Render() => string.Join(Environment.NewLine, Lines().Select(line => line.Text));

        /// <summary>
        /// Taps the given occurrence of the tappable lines that contain the text.
        /// </summary>
        public static bool Tap(string text, int occurrence = 0)
        {
            var line = Lines().Where(l => l.Tap != null && l.Text.Contains(text)).ElementAtOrDefault(occurrence);
            line?.Tap();
            return line != null;
        }

        /// <summary>
        /// Types the text into the given entry field of the screen, counted from the top.
        /// </summary>
        public static bool Type(int field, string text)
        {
            var input = Lines().Select(l => l.Element).OfType<InputView>().ElementAtOrDefault(field);
            if (input != null)
                input.Text = text;
            return input != null;
        }

        /// <summary>
        /// Drags a finger over the first pannable line that contains the text, by the given total,
        /// in a few moves that each report the total so far, as a touch screen does.
        /// </summary>
        public static bool Pan(string text, double totalX, double totalY)
        {
            var view = Lines().Where(l => l.Text.Contains(text)).Select(l => l.Element).OfType<View>()
                .FirstOrDefault(v => v.GestureRecognizers.OfType<PanGestureRecognizer>().Any());
            foreach (var pan in view?.GestureRecognizers.OfType<PanGestureRecognizer>() ?? Enumerable.Empty<PanGestureRecognizer>())
            {
                pan.SendPanStarted(view, 0);
                for (var step = 1; step <= 4; step++)
                    pan.SendPan(view, totalX * step / 4, totalY * step / 4, 0);
                pan.SendPanCompleted(view, 0);
            }
            return view != null;
        }

        private class Line
        {
            public string Text;
            public Action Tap;
            public Element Element;
        }

        private static List<Line> Lines()
        {
            var lines = new List<Line>();
            if (Application.Current?.MainPage != null)
                Walk(Application.Current.MainPage, null, lines);

            foreach (var popup in PopupNavigation.Instance.PopupStack)
            {
                lines.Add(new Line { Text = "== popup ==" });
                Walk(popup, null, lines);
            }

            lock (alerts)
            {
                foreach (var alert in alerts.ToList())
                {
                    lines.Add(new Line { Text = $"== alert: {alert.Title} ==" });
                    lines.Add(new Line { Text = alert.Message });
                    lines.Add(new Line { Text = $"[ {alert.Cancel} ]", Tap = () => { lock (alerts) alerts.Remove(alert); alert.SetResult(false); } });
                }
            }

            var notifications = NotificationManager.FromContext(AndroidApplication.Context);
            foreach (var notification in notifications.ActiveNotifications)
                lines.Add(new Line { Text = $"(notification {notification.Key}) {notification.Value.ContentTitle}: {notification.Value.ContentText}", Tap = () => notifications.Tap(notification.Key) });

            foreach (var uri in OpenedUris)
                lines.Add(new Line { Text = $"(opened) {uri}" });
            return lines;
        }

        private static void Walk(Element element, Action tap, List<Line> lines)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;

            if (element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
            {
                var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                tap = () => taps.ForEach(t => t.SendTapped(view));
            }

            void Show(string text, Action onTap = null)
            {
                if (!string.IsNullOrWhiteSpace(text))
                    lines.Add(new Line { Text = text, Tap = onTap ?? tap, Element = element });
            }

            switch (element)
            {
                case MasterDetailPage masterDetail:
                    Walk(masterDetail.Master, null, lines);
                    Walk(masterDetail.Detail, null, lines);
                    return;
                case NavigationPage navigation:
                    Walk(navigation.CurrentPage, null, lines);
                    return;
                case TabbedPage tabbed:
                    Show($"# {tabbed.Title}");
                    foreach (var child in tabbed.Children)
                        Show($"(tab{(child == tabbed.CurrentPage ? " *" : "")}) {child.Title}", () => tabbed.CurrentPage = child);
                    Walk(tabbed.CurrentPage, null, lines);
                    return;
                case Page page:
                    Show(string.IsNullOrEmpty(page.Title) ? null : $"# {page.Title}");
                    break;
                case Label label:
                    Show(label.FormattedText?.ToString() ?? label.Text);
                    return;
                case Button button:
                    Show($"[ {button.Text} ]{(button.IsEnabled ? "" : " (disabled)")}", button.IsEnabled ? button.SendClicked : (Action)(() => { }));
                    return;
                case InputView input:
                    lines.Add(new Line { Text = $"[entry] {(input is Entry entry && entry.IsPassword ? new string('*', input.Text?.Length ?? 0) : input.Text)}", Element = input });
                    return;
                case CachedImage image:
                    var anchor = image.AnchorX != 0.5 || image.AnchorY != 0.5 ? $" anchor {image.AnchorX:0.###},{image.AnchorY:0.###}" : "";
                    Show(image.Source is FileImageSource file && !string.IsNullOrEmpty(file.File) ? $"[img {file.File}]{anchor}" : null);
                    return;
                case ListView list:
                    WalkRows(list, lines);
                    return;
            }

            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child, tap, lines);
        }

        /// <summary>
        /// Each row's cell is built from the list's item template and bound to its item once, as
        /// a list's renderer does; a row starts with "- ".
        /// </summary>
        private static void WalkRows(ListView list, List<Line> lines)
        {
            var cells = rows.GetOrCreateValue(list);
            var index = 0;
            foreach (var item in list.ItemsSource ?? new object[0])
            {
                var row = index++;
                if (!cells.TryGetValue(item, out var cell))
                {
                    var template = list.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : list.ItemTemplate;
                    cells[item] = cell = template?.CreateContent() as Cell ?? new TextCell { Text = item?.ToString() };
                    cell.BindingContext = item;
                }

                var first = lines.Count;
                Action onTap = () => list.NotifyRowTapped(row, null);
                if (cell is ViewCell viewCell)
                    Walk(viewCell.View, onTap, lines);
                else if (cell is TextCell textCell)
                    lines.Add(new Line { Text = textCell.Text ?? "", Tap = onTap, Element = list });
                for (var i = first; i < lines.Count; i++)
                    lines[i].Text = (i == first ? "- " : "  ") + lines[i].Text;
            }
        }
    }
}
