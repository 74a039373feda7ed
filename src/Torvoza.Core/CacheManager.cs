using Torvoza.Common;

namespace Torvoza.Core
{
    /// <summary>Settings read once from the database.</summary>
    public static class CacheManager
    {
        private static int _maxSizeCount = -1;

        /// <summary>How many size columns (S1..Sn) a bill's detail has.</summary>
        public static int MaxSizeCount
        {
            get
            {
                if (_maxSizeCount < 0)
                {
                    _maxSizeCount = ConvertService.ConvertToInt(DbHelper.ExecuteScalar("SELECT Value FROM SysParameter WHERE Name = @p0", "MaxSizeCount"));
                }
                return _maxSizeCount;
            }
        }
    }
}
