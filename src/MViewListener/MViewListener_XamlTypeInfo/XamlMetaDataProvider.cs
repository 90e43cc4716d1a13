/*
 * Answers XAML type lookups, by Type or by full name, through one XamlTypeInfoProvider created on
 * first use and kept for later calls. It reports no xmlns definitions.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Shapes;
using Windows.UI.Xaml.Interop;
using System;

namespace MViewListener.MViewListener_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IXamlMetadataProvider")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.MViewListenerVtableClasses.MViewListener_MViewListener_XamlTypeInfo_XamlMetaDataProviderWinRTTypeDetails))]
    public sealed class XamlMetaDataProvider : Microsoft.UI.Xaml.Markup.IXamlMetadataProvider
    {
        private XamlTypeInfoProvider _provider;
        /// <summary>
        /// Both GetXamlType overloads go through this property, so they share the same provider
        /// instance.
        /// </summary>
        private XamlTypeInfoProvider Provider
        {
            get
            {
                if (_provider is null)
                {
                    _provider = new XamlTypeInfoProvider();
                }
                return _provider;
            }
        }

        [global::Windows.Foundation.Metadata.DefaultOverload]
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            return Provider.GetXamlTypeByType(type);
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(global::System.String fullName)
        {
            return Provider.GetXamlTypeByName(fullName);
        }
        public global::Microsoft.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            // Returns an empty array rather than null when there are no definitions.
            return new global::Microsoft.UI.Xaml.Markup.XmlnsDefinition[0];
        }
    }
}
