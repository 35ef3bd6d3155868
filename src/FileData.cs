/*
 * Describes one uploaded file or published layer for a service data contract, carrying its name,
 * path, sizes, hash, catalog ids, owner, permissions, layer type and a nested list of related
 * items of the same type.
 */
using System.Collections.Generic;

namespace RENNOTIA.UploadService
{
    /// <summary>
    /// Only members marked with DataMember are serialized under a DataContract, so any property
    /// added later without that attribute is left out of the exchanged data.
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class FileData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelativePath { get; set; }

        /// <summary>
        /// 当前的文件大小。如果文件完整则和OriginalSize相等
        /// </summary>
         [System.Runtime.Serialization.DataMemberAttribute()]
        public long CurrentSize { get; set; }

        /// <summary>
        /// 文件的原始大小
        /// </summary>
         [System.Runtime.Serialization.DataMemberAttribute()]
        public long OriginalSize { get; set; }

        /// <summary>
        /// 如果HashNormal，那么也是文件的Hash，如果HashChunk，那么每块的hash
        /// </summary>
         [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileHash { get; set; }

        /// <summary>
        /// 文件对应的目录ID（如果文件是夹，那么CatalogID对应的目录）
        /// </summary>
         [System.Runtime.Serialization.DataMemberAttribute()]
        public long CatalogId { get; set; }

        /// <summary>
        /// 返回发布出来的数据目录ID（比如矢量数据发布出来则返回矢量数据的ID。所以不一定和CatalogID相等）
        /// </summary>
         [System.Runtime.Serialization.DataMemberAttribute()]
        public string CatalogIdOut { get; set; }

        /// <summary>
        /// 是否是公开图层，为空时为public
        /// </summary>
         [System.Runtime.Serialization.DataMemberAttribute()]
         public string Owner { get; set; }

         [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReadPermission { get; set; }

         [System.Runtime.Serialization.DataMemberAttribute()]
        public int WritePermission { get; set; }

        /// <summary>
        /// 图层类型,AddFile方法不用给参数(创建图层对象后，必须赋值。否则出错)
        /// </summary>
         [System.Runtime.Serialization.DataMemberAttribute()]
         public string LayerType { get; set; }
         /// <summary>
         /// The list holds FileData objects of this same type, so related items can nest to any
         /// depth and each one carries its own sizes, hash, catalog ids and permissions.
         /// </summary>
         [System.Runtime.Serialization.DataMemberAttribute()]
         public List<FileData> RelativeItems { get; set; }

         [System.Runtime.Serialization.DataMemberAttribute()]
         public string LayerName { get; set; }
    }
}
