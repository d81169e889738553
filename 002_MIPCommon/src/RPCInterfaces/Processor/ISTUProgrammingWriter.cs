/*
 * Asynchronous STU operation bound to a single STU id that can also return a preview list of
 * programming items.
 */
using System;
using System.Collections.Generic;
using IR.RPC;
using MIPCommon.Domain;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface ISTUProgrammingWriter : IAsyncSTUOperation
    {
        Guid StuID { get; }
        List<StuProgrammingPreviewItem> GetStuProgrammingPreview();
    }
}
