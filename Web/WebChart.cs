// The chart settings' values as ChartOptions.aspx stores them (DateRangeType, Grouping and
// DateNumberUOM); Watch_Configuration_Manager.SetChartQuery reads them.
public class WebChart
{
    public enum DATE_RANGES
    {
        DATE_RANGE_TYPE_SPECIFIED_PERIOD = 0,
        DATE_RANGE_TYPE_DATE_RANGE
    }

    public enum GROUPING_INTERVALS
    {
        GROUPING_INTERVAL_HOURLY = 0,
        GROUPING_INTERVAL_DAILY,
        GROUPING_INTERVAL_WEEKLY
    }
}

public class Chart
{
    public enum UNITS_OF_MEASURE
    {
        UOM_MINUTES = 0,
        UOM_HOURS,
        UOM_DAYS,
        UOM_WEEKS,
        UOM_MONTHS,
        UOM_YEARS
    }
}
