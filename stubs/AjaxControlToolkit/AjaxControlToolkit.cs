// AJAX Control Toolkit の代わり (スタブ)。ページのマークアップが設定するメンバーだけを持つ。
// ToolkitScriptManager は ScriptManager そのもの。AutoCompleteExtender はブラウザで、
// TargetControlID のテキストボックスに入力されるたびに ServicePath の ServiceMethod を
// JSON の {prefixText, count} で呼び、返ってきた文字列をそのテキストボックスの候補 (datalist) にする。
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : ScriptManager
    {
    }

    public class AutoCompleteExtender : Control
    {
        public String TargetControlID { get; set; }
        public String ServicePath { get; set; }
        public String ServiceMethod { get; set; }
        public Int32 MinimumPrefixLength { get; set; }
        public Int32 CompletionSetCount { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            Control target = NamingContainer.FindControl(TargetControlID);
            writer.Write("<datalist id=\"" + ClientID + "\"></datalist>");
            writer.Write("<script type=\"text/javascript\">(function () {" +
                "var t = document.getElementById('" + target.ClientID + "'), l = document.getElementById('" + ClientID + "');" +
                "t.setAttribute('list', l.id); t.setAttribute('autocomplete', 'off');" +
                "t.addEventListener('input', function () {" +
                " if (t.value.length < " + MinimumPrefixLength + ") return;" +
                " var x = new XMLHttpRequest();" +
                " x.open('POST', '" + ResolveUrl(ServicePath) + "/" + ServiceMethod + "');" +
                " x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');" +
                " x.onload = function () { l.innerHTML = ''; JSON.parse(x.responseText).d.forEach(function (s) {" +
                "  var o = document.createElement('option'); o.value = s; l.appendChild(o); }); };" +
                " x.send(JSON.stringify({ prefixText: t.value, count: " + CompletionSetCount + " }));" +
                "}); })();</script>");
        }
    }
}
