// Part of the stand-in phone: what a user sees, as text, and where a tap, hold, type, pick or
// toggle lands. Elements that take input show the handle the commands use in brackets: their
// x:Name where they have one, else their text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Android.Emulator
{
    class Screen
    {
        class Item
        {
            public string Line;
            public Element Element;
            public string[] Handles = new string[0];
            public ListView List;
            public int Row;
            public Cell Cell;
        }

        readonly Phone phone;

        public Screen(Phone phone)
        {
            this.phone = phone;
        }

        static Page Shown(Page page)
        {
            if (page is MasterDetailPage md)
                return Shown(md.Detail);
            if (page is NavigationPage nav)
                return Shown(nav.CurrentPage);
            return page;
        }

        MasterDetailPage Menu => Application.Current?.MainPage as MasterDetailPage;

        Page Page => Application.Current?.MainPage == null ? null : Shown(Application.Current.MainPage);

        public string Render()
        {
            var sb = new StringBuilder();
            var page = Page;
            if (page != null)
            {
                var nav = page.Parent as NavigationPage;
                var up = nav != null && nav.Navigation.NavigationStack.Count > 1 ? "[back]" : Menu != null ? "[menu]" : "";
                sb.AppendLine($"== {page.Title} == {up}".TrimEnd());
                if (page.ToolbarItems.Count > 0)
                    sb.AppendLine("toolbar: " + string.Join(" ", page.ToolbarItems.Select(t => $"[{t.Text}]")));
                foreach (var item in Walk(page))
                    sb.AppendLine(item.Line);
            }
            if (Menu != null && Menu.IsPresented)
            {
                sb.AppendLine("-- menu --");
                foreach (var item in Walk(Menu.Master))
                    sb.AppendLine("  " + item.Line);
            }
            if (phone.HeldCell != null)
                sb.AppendLine("-- actions: " + string.Join(" ", phone.HeldCell.ContextActions.Select(a => $"[{a.Text}]")));
            if (phone.Picker != null)
            {
                sb.AppendLine("-- choose a contact --");
                foreach (var c in AddressBook.Load())
                    sb.AppendLine($"  [{c.Name}]");
            }
            foreach (var d in phone.Dialogs)
            {
                sb.AppendLine("-- dialog --" + (d.Title != null ? " " + d.Title : ""));
                if (d.Message != null)
                    sb.AppendLine("  " + d.Message);
                sb.AppendLine("  " + string.Join(" ", d.Buttons.Select(b => $"[{b.label}]")));
            }
            foreach (var t in phone.Toasts)
                sb.AppendLine("-- toast: " + t);
            // Each toast appears in one screen print and is then cleared, whatever its length; on
            // Android a toast stays up for its short or long duration.
            phone.Toasts.Clear();
            lock (phone.Looper.Crashes)
            {
                foreach (var e in phone.Looper.Crashes.Skip(phone.CrashesShown))
                    sb.AppendLine("-- the app stopped: " + e.GetType().Name + ": " + e.Message);
                phone.CrashesShown = phone.Looper.Crashes.Count;
            }
            return sb.ToString().TrimEnd();
        }

        static string Named(Element e, string text)
        {
            var id = e.StyleId;
            return string.IsNullOrEmpty(id) || id == text ? "" : $"[{id}] ";
        }

        static string Disabled(VisualElement e) => e.IsEnabled ? "" : " (disabled)";

        static string[] Handles(Element e, params string[] more) => new[] { e.StyleId }.Concat(more).Where(h => !string.IsNullOrEmpty(h)).ToArray();

        IEnumerable<Item> Walk(Element e)
        {
            if (e is VisualElement ve && !ve.IsVisible)
                yield break;
            var native = phone.RendererOf(e)?.View;
            if (native != null)
            {
                foreach (var line in native.ToString().Split('\n'))
                    yield return new Item { Line = line, Element = e };
                yield break;
            }
            switch (e)
            {
                case Label l:
                    if (!string.IsNullOrEmpty(l.Text))
                        yield return new Item { Line = l.Text, Element = e };
                    break;
                case Button b:
                    yield return new Item { Line = $"{Named(b, b.Text)}button \"{b.Text}\"{Disabled(b)}", Element = b, Handles = Handles(b, b.Text) };
                    break;
                case Entry en:
                    yield return new Item { Line = $"{Named(en, null)}entry \"{en.Text}\"{Disabled(en)}", Element = en, Handles = Handles(en, en.Placeholder) };
                    break;
                case Picker p:
                    var chosen = p.SelectedIndex >= 0 && p.SelectedIndex < p.Items.Count ? p.Items[p.SelectedIndex] : "(none)";
                    yield return new Item { Line = $"{Named(p, null)}picker {p.Title}: {chosen} ({string.Join(" | ", p.Items)}){Disabled(p)}", Element = p, Handles = Handles(p, p.Title) };
                    break;
                case Switch s:
                    yield return new Item { Line = $"{Named(s, null)}switch {(s.IsToggled ? "on" : "off")}{Disabled(s)}", Element = s, Handles = Handles(s) };
                    break;
                case ActivityIndicator ai:
                    if (ai.IsRunning)
                        yield return new Item { Line = "(busy)", Element = ai };
                    break;
                case WebView w:
                    foreach (var line in WebText(w).Split('\n'))
                        yield return new Item { Line = "  " + line, Element = w };
                    break;
                case ListView lv:
                    var cells = ((ITemplatedItemsView<Cell>)lv).TemplatedItems;
                    yield return new Item { Line = $"{Named(lv, null)}list: {(cells.Count == 0 ? "no rows" : cells.Count + " rows")}", Element = lv };
                    for (int i = 0; i < cells.Count; i++)
                    {
                        var texts = CellTexts(cells[i]);
                        yield return new Item { Line = "  row: " + string.Join(" | ", texts), Element = lv, List = lv, Row = i, Cell = cells[i], Handles = new[] { texts.FirstOrDefault(), string.Join(" | ", texts) } };
                    }
                    break;
                case ContentPage cp:
                    if (cp.Content != null)
                        foreach (var i in Walk(cp.Content))
                            yield return i;
                    break;
                case ScrollView sv:
                    if (sv.Content != null)
                        foreach (var i in Walk(sv.Content))
                            yield return i;
                    break;
                case ContentView cv:
                    if (cv.Content != null)
                        foreach (var i in Walk(cv.Content))
                            yield return i;
                    break;
                case Layout<View> layout:
                    foreach (var child in layout.Children.ToList())
                        foreach (var i in Walk(child))
                            yield return i;
                    break;
            }
        }

        List<string> CellTexts(Cell cell)
        {
            var texts = new List<string>();
            if (cell is TextCell tc)
            {
                texts.Add(tc.Text);
                if (!string.IsNullOrEmpty(tc.Detail))
                    texts.Add(tc.Detail);
            }
            else if (cell is ViewCell vc && vc.View != null)
            {
                texts.AddRange(Walk(vc.View).Select(i => i.Line));
            }
            return texts;
        }

        /// <summary>
        /// The page text of the web view; file:///android_asset/ is the app's Assets folder, which
        /// the build copies beside the program.
        /// </summary>
        static string WebText(WebView w)
        {
            string html = null;
            if (w.Source is HtmlWebViewSource hs)
                html = hs.Html;
            else if (w.Source is UrlWebViewSource us && us.Url != null)
            {
                const string assets = "file:///android_asset/";
                var path = us.Url.StartsWith(assets) ? Path.Combine(AppContext.BaseDirectory, "Assets", us.Url.Substring(assets.Length)) : us.Url;
                html = File.Exists(path) ? File.ReadAllText(path) : $"Webpage not available: {us.Url}";
            }
            return html == null ? "" : Android.Text.Html.PlainText(html);
        }

        IEnumerable<Item> Targets()
        {
            if (Menu != null && Menu.IsPresented)
                return Walk(Menu.Master);
            return Page == null ? Enumerable.Empty<Item>() : Walk(Page);
        }

        Item Find(string handle, Func<Item, bool> kind)
        {
            return Targets().Where(kind).FirstOrDefault(i => i.Handles.Any(h => string.Equals(h, handle, StringComparison.OrdinalIgnoreCase)));
        }

        static string Missing(string handle) => $"(nothing to do that with on the screen: {handle})";

        public string Tap(string handle)
        {
            bool Is(string a) => string.Equals(a, handle, StringComparison.OrdinalIgnoreCase);
            if (phone.Dialogs.Count > 0)
            {
                var dialog = phone.Dialogs[phone.Dialogs.Count - 1];
                var index = dialog.Buttons.FindIndex(b => Is(b.label));
                if (index < 0)
                    return Missing(handle);
                phone.Dialogs.Remove(dialog);
                // Android's AlertDialog reports BUTTON_POSITIVE (-1), BUTTON_NEGATIVE (-2) or
                // BUTTON_NEUTRAL (-3) depending on the button pressed; here the last listed button
                // always reports -1 and every other one -2, so no click reports neutral.
                var which = index == dialog.Buttons.Count - 1 ? -1 : -2;
                dialog.Buttons[index].handler?.Invoke(dialog, new Android.App.DialogClickEventArgs(which));
                return null;
            }
            if (phone.Picker != null)
            {
                var contact = AddressBook.Load().FirstOrDefault(c => Is(c.Name));
                if (contact == null)
                    return Missing(handle);
                phone.PickContact(contact);
                return null;
            }
            if (phone.HeldCell != null)
            {
                var action = phone.HeldCell.ContextActions.FirstOrDefault(a => Is(a.Text));
                phone.HeldCell = null;
                if (action == null)
                    return Missing(handle);
                ((IMenuItemController)action).Activate();
                return null;
            }
            var page = Page;
            var tool = Menu != null && Menu.IsPresented ? null : page?.ToolbarItems.FirstOrDefault(t => Is(t.Text));
            if (tool != null)
            {
                ((IMenuItemController)tool).Activate();
                return null;
            }
            var item = Find(handle, i => i.Element is Button || i.List != null);
            if (item == null)
                return Missing(handle);
            if (item.Element is Button b)
            {
                // On Android a tap on a disabled button is simply ignored; here the command
                // returns a note saying so.
                if (!b.IsEnabled)
                    return $"({handle} is disabled)";
                ((IButtonController)b).SendClicked();
            }
            else
                item.List.NotifyRowTapped(item.Row, item.Cell);
            return null;
        }

        public string Hold(string handle)
        {
            var item = Find(handle, i => i.List != null);
            if (item == null)
                return Missing(handle);
            if (item.Cell.ContextActions.Count == 0)
                return $"({handle} has no actions)";
            phone.HeldCell = item.Cell;
            return null;
        }

        public string Type(string handle, string text)
        {
            var entry = Find(handle, i => i.Element is Entry)?.Element as Entry;
            if (entry == null)
                return Missing(handle);
            entry.Text = text;
            // Completed is raised after every typed text here, whereas Xamarin.Forms on Android
            // raises it only when the user presses the keyboard's done or return key.
            entry.SendCompleted();
            return null;
        }

        public string Pick(string handle, string choice)
        {
            var picker = Find(handle, i => i.Element is Picker)?.Element as Picker;
            if (picker == null)
                return Missing(handle);
            if (!picker.IsEnabled)
                return $"({handle} is disabled)";
            var index = picker.Items.ToList().FindIndex(s => string.Equals(s, choice, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
                return $"({handle} has no item {choice})";
            picker.SelectedIndex = index;
            return null;
        }

        public string Toggle(string handle)
        {
            var sw = Find(handle, i => i.Element is Switch)?.Element as Switch;
            if (sw == null)
                return Missing(handle);
            if (!sw.IsEnabled)
                return $"({handle} is disabled)";
            sw.IsToggled = !sw.IsToggled;
            return null;
        }
    }
}
