/*
 * Record of one data load run. It holds codes, a start time, a nullable end time, the Torvadex
 * load type and the user's login and name. It also holds the counts inserted, updated and
 * inactivated, a details text and a success flag.
 */
using System;
using Torvadex.Torvadex.VO.DataLoad;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadExecuteDTO
{
    public int Code { get; set; }
    public int DataLoadCode { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public Torvadex.Torvadex.VO.DataLoad.DataLoadType Type { get; set; }
    public string UserLogin { get; set; }
    public string UserName { get; set; }
    public int TotalInserted { get; set; }
    public int TotalUpdated { get; set; }
    public int TotalInactivated { get; set; }
    public string Details { get; set; }
    public bool Sucess { get; set; }
}
