// Stand-in for the maker's update library (IR.AutoUpdate): the contracts between a client, the update service
// (001) and the server that holds the client's files.
using System;
using System.Collections.Generic;

namespace IR.AutoUpdate
{
    [Serializable]
    public class ProductInfo
    {
        public string ProductName { get; set; }

        public string ProductVersion { get; set; }
    }

    /// <summary>One step of an update: a file to download (with its size and SHA1) or to start.</summary>
    [Serializable]
    public class UpdateStep
    {
        public string Action { get; set; }

        public string FileName { get; set; }

        public bool Exists { get; set; }

        public int Size { get; set; }

        /// <summary>Upper-case hex, as HexEncoder writes it.</summary>
        public string SHA1Hash { get; set; }
    }

    [Serializable]
    public class UpdateRequestResponseV3
    {
        public bool RequiresDotNetUpdate { get; set; }

        public string DotNetVersion { get; set; }

        public bool RequiresUpdate { get; set; }

        public string ProductVersion { get; set; }
    }

    /// <summary>What the server holding the client's files serves.</summary>
    public interface IClientAutoUpdate
    {
        ProductInfo GetProductInfo();

        List<UpdateStep> GetUpdateSteps();

        byte[] GetFileChunk(string fileName, int start, int length);
    }

    /// <summary>Asked by a client before it logs in: is there a newer version for it?</summary>
    public interface IClientAutoUpdateV3
    {
        UpdateRequestResponseV3 GetUpdateInfoV3(ProductInfo productInfo);
    }
}
