namespace PROJETO
{
    using System.Collections.Generic;

    /// <summary>
    /// The report file that a page shows, with the connection that feeds each of its data sources;
    /// the report viewer hands it on as the GV_REPORT_CONFIGURATION parameter.
    /// </summary>
    public class ReportConfiguration
    {
        public string ReportFile;

        public List<DataSourceRegistration> DataSources = new List<DataSourceRegistration>();

        public ReportConfiguration(string reportFile, string folder)
        {
            // Plain concatenation means the folder needs its trailing separator: "Reports/" with
            // "Sales.trdx" gives "Reports/Sales.trdx".
            ReportFile = folder + reportFile;
        }

        public void RegisterDataSource(string reportFile, string dataSourceName, string connectionName)
        {
            // Entries are appended without a check, so registering the same data source twice
            // keeps both.
            DataSources.Add(new DataSourceRegistration { ReportFile = reportFile, DataSourceName = dataSourceName, ConnectionName = connectionName });
        }
    }

    public class DataSourceRegistration
    {
        public string ReportFile;
        public string DataSourceName;
        public string ConnectionName;
    }
}
