using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// Contains informations about a document.
    /// </summary>
    [Serializable]
    public class DocumentInfo
    {
        /// <summary>
        /// the handle of the document
        /// </summary>
        public readonly Document Document;

        /// <summary>
        /// the name of the document.
        /// </summary>
        public readonly string Name;

        /// <summary>
        /// The document type.
        /// </summary>
        public readonly DocumentType Type;

        /// <summary>
        /// A plain holder set once here. Document compares by exact type, Id and ServerId through
        /// SdkHandle.
        /// </summary>
        internal DocumentInfo(Document document, string name, DocumentType type)
        {
            Document = document;
            Name = name;
            Type = type;
        }
    }
}
