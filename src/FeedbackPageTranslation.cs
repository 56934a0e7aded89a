/*
 * Keeps the visible text of an already-loaded page translated into a chosen language by handing a
 * self-installing script to the browser. The script watches the whole document with a
 * MutationObserver and, 150 ms after the latest change, rescans main. Each scan records text nodes
 * and placeholder, aria-label and title values, writes back translations it already holds, and
 * posts new source strings as JSON through the WebView2 or WebKit message bridge. The host answers
 * by calling apply with the page id and language. setLanguage restores source text and starts
 * over, and retryPending re-posts strings that are still unanswered.
 */
namespace HotspotObserver;

/// <summary>
/// Browser code for translating the already-loaded Feedback page without
/// reloading it: changed text nodes and attribute values inside <c>main</c> are
/// posted to the native host for translation.
/// </summary>
internal static class FeedbackPageTranslation
{
    /// <summary>
    /// Evaluates to true once installed and false while main does not exist yet, so the host can
    /// try again. Each record keeps the trimmed source and the value last seen or written. A node
    /// whose value no longer matches last counts as new source, so text the script wrote itself is
    /// not taken for new source. For example, " Send " stores source "Send" with prefix and suffix
    /// " ", and a reply of "Enviar" writes " Enviar ". Only text with two adjacent ASCII letters is
    /// sent. An option without a value attribute gets its current value pinned first, so
    /// translating its label does not change the submitted value.
    /// </summary>
    internal const string Install =
        """
        (() => {
            if (window.hotspotPageTranslation) return true;
            if (!document.documentElement || !document.querySelector('main')) return false;
            const records = new Map(), attributes = new Map(), sent = new Set(), translations = new Map();
            let language = 'en-US', timer;
            const id = crypto.randomUUID();
            function scan() {
                const root = document.querySelector('main');
                if (!root) return;
                const walker = document.createTreeWalker(root, NodeFilter.SHOW_TEXT);
                for (let node; (node = walker.nextNode());) {
                    if (node.parentElement.closest('script,style,noscript,textarea,input,[contenteditable],nav,footer')) continue;
                    const text = node.nodeValue.trim();
                    if (!text || !/[a-zA-Z]{2}/.test(text)) continue;
                    let record = records.get(node);
                    if (!record || node.nodeValue !== record.last) {
                        record = { source: text, last: node.nodeValue, prefix: node.nodeValue.match(/^\s*/)[0], suffix: node.nodeValue.match(/\s*$/)[0] };
                        records.set(node, record);
                    }
                    if (node.parentElement.tagName === 'OPTION' && !node.parentElement.hasAttribute('value'))
                        node.parentElement.setAttribute('value', node.parentElement.value);
                    if (translations.has(record.source)) {
                        const value = record.prefix + translations.get(record.source) + record.suffix;
                        if (node.nodeValue !== value) { record.last = value; node.nodeValue = value; }
                    }
                }
                for (const element of root.querySelectorAll('[placeholder],[aria-label],[title]')) {
                    let values = attributes.get(element);
                    if (!values) { values = new Map(); attributes.set(element, values); }
                    for (const name of ['placeholder', 'aria-label', 'title']) {
                        const source = element.getAttribute(name);
                        if (!source) continue;
                        let record = values.get(name);
                        if (!record || source !== record.last) { record = { source, last: source }; values.set(name, record); }
                        if (translations.has(record.source)) {
                            record.last = translations.get(record.source);
                            if (element.getAttribute(name) !== record.last) element.setAttribute(name, record.last);
                        }
                    }
                }
                for (const [node] of records) if (!node.isConnected) records.delete(node);
                for (const [element] of attributes) if (!element.isConnected) attributes.delete(element);
                const strings = [...new Set([...records.values()].map(record => record.source)
                    .concat([...attributes.values()].flatMap(values => [...values.values()].map(record => record.source))))]
                    .filter(text => !sent.has(text));
                if (!strings.length) return;
                strings.forEach(text => sent.add(text));
                const message = JSON.stringify({ kind: 'public-page-translation', id, language, strings });
                if (window.chrome?.webview) window.chrome.webview.postMessage(message);
                else if (window.webkit?.messageHandlers?.unoWebView)
                    window.webkit.messageHandlers.unoWebView.postMessage(message);
                else throw new Error('The native Feedback message bridge is unavailable.');
            }
            const observer = new MutationObserver(() => { clearTimeout(timer); timer = setTimeout(scan, 150); });
            observer.observe(document.documentElement, { childList: true, subtree: true, characterData: true });
            window.hotspotPageTranslation = {
                setLanguage(next) {
                    language = next; sent.clear(); translations.clear();
                    document.documentElement.lang = next;
                    document.documentElement.dir = /^(ar|fa|he|ur)(-|$)/.test(next) ? 'rtl' : 'ltr';
                    for (const [node, record] of records) if (node.isConnected) {
                        record.last = record.prefix + record.source + record.suffix; node.nodeValue = record.last;
                    }
                    for (const [element, values] of attributes) for (const [name, record] of values) {
                        record.last = record.source; element.setAttribute(name, record.source);
                    }
                    scan();
                },
                apply(documentId, target, pairs) {
                    if (documentId !== id || target !== language) return;
                    const values = new Map(pairs);
                    for (const [source, value] of values) translations.set(source, value);
                    for (const [node, record] of records) if (node.isConnected && values.has(record.source)) {
                        record.last = record.prefix + values.get(record.source) + record.suffix; node.nodeValue = record.last;
                    }
                    for (const [element, fields] of attributes) for (const [name, record] of fields) if (values.has(record.source)) {
                        record.last = values.get(record.source); element.setAttribute(name, record.last);
                    }
                },
                retryPending() {
                    for (const source of sent) if (!translations.has(source)) sent.delete(source);
                    scan();
                }
            };
            return true;
        })();
        """;
}
