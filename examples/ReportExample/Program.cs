using System;
using System.Data;

// Usage: ReportExample.exe report-file [preview|print] [printer]
// Opens the report, fills its Name and Amount fields with 60 rows, overrides the title and
// previews it, or prints it to the printer (default "PDF").
class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var report = new Velvevia.ReportMaker(args[0]);
        var table = new DataTable();
        table.Columns.Add("Name");
        table.Columns.Add("Amount");
        for (int i = 1; i <= 60; i++)
        {
            table.Rows.Add("Customer " + i, (i * 12.5).ToString("0.00"));
        }
        report.Data(table);
        report.AddText("Title", "Customers (" + table.Rows.Count + " rows)");
        report.PrinterName = args.Length > 2 ? args[2] : "PDF";
        report.Show(args.Length > 1 && args[1] == "print");
        Console.WriteLine(report.isLoadOK ? "report " + report.head[14] + " " + (report.IsPrint ? "printed" : "previewed") : "report not loaded");
    }
}
