/*
 * Declares report area modes, group calculation modes and a provider contract that builds data for
 * either of two report frame types.
 */
using System.Data;
using Salary.DataAccess;
using Salary.Common;
using Salary.Common.Context;
namespace Fetch.Report
{
public enum AreaMode
{
  Master = 0,
  EveryPage = 1,
  BeforeInMaster = 2,
  AfterInMaster = 3,
  FixedInPage = 4,
  FixedInMaster = 5,
  Once = 6,
  MulteDataRow = 7,
}

public enum GroupCalMode
{
  NON = 0,
  SUM = 1,
  CNT = 2,
  AVG = 3,
  MAX = 4,
  MIN = 5,
  FRT = 6,
}

/// <summary>
/// Implementers supply both overloads, one per frame type, each given the base DataSet and that
/// frame's outside data row definition.
/// </summary>
public interface NewIReportDataProvider
{
  void BuildData(DataSet BaseData,NewReportFrame reportframe,NewReportFrame.OutsideDataRow outsidedatedefine,Context context,RuntimeInfo Info);
  void BuildData(DataSet BaseData,NewTxtReportFrame reportframe,NewTxtReportFrame.OutsideDataRow outsidedatedefine,Context context,RuntimeInfo Info);
}

}
