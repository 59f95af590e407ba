// Stand-in for the warehouse client's connection string builder (Snowflake.Data is not usable
// under Mono here). It keeps the warehouse's KEY=value settings; SnowflakeDbConnection reads them.
using System.Data.Common;

namespace Snowflake.Data.Client
{
    public class SnowflakeDbConnectionStringBuilder : DbConnectionStringBuilder
    {
    }
}
