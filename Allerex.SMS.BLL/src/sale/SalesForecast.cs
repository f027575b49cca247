/*
 * Builds sales-forecast figures for one user, for each member of a team, or for a team total, from
 * the sales amount, signing rate and average signed amount supplied by the data-access class. Each
 * method counts the periods elapsed since the start date and those left until the end date,
 * averages current sales over the elapsed periods, projects that average over the remaining ones,
 * and estimates how many customers are still needed to reach the target. Results are returned as
 * preformatted strings, either in a dictionary or in rows of the table that CreateTable builds.
 * Every figure depends on the system clock at the moment of the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Allerex.SMS.Model;

namespace Allerex.SMS.BLL.sale
{
   public class SalesForecast
    {
       /// <summary>
       /// Shared by every method; it supplies the raw totals either through ref parameters or as a
       /// DataTable with one row per user.
       /// </summary>
       private readonly Allerex.SMS.DAL.sale.SalesForecast dal = new Allerex.SMS.DAL.sale.SalesForecast();
       /// <summary>
       /// Selects the period unit for the easy forecasts; the project forecasts always count in
       /// months.
       /// </summary>
       public enum AcountType {
           Day=0,
           Week = 1,
           Month =2
       }

       /// <summary>
       /// Returns up to eight entries keyed money, nowmoney, unfinishmoney, avgtime, avgsalemoney,
       /// forecastsum, lastunmoney and needcustcount, or null when the elapsed period count is
       /// zero.
       /// </summary>
       public Dictionary<string, string> GetEasySaleForecast(DateTime begintime, DateTime endtime, decimal accountMoney, int userid,SalesForecast.AcountType acountype)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>(7);
            decimal nowmoney = new decimal(0);
            //已进行的月数
            int month = 0;
            //每月平均几票
            int avgorder = 0;
            //距离结束时间的月数
            int lastmonth = 0;
            decimal avgsalemoney = new decimal(0);
            //签单率
            decimal signedRate = new decimal(0);
            //平均签单额
            decimal avgSignedMoney = new decimal(0);

            // The data layer fills nowmoney, avgorder, signedRate and avgSignedMoney by ref;
            // everything after this is arithmetic on those values, the target and the clock.
            dal.GetEasySaleForecast(begintime, endtime, userid, ref nowmoney, ref avgorder, ref signedRate, ref avgSignedMoney);

            // C2 formats as currency with two decimals in the current culture, so the currency
            // symbol and separators follow the server's culture settings.
            dict.Add("money", accountMoney.ToString("C2"));
            dict.Add("nowmoney", nowmoney.ToString("C2"));
            // Negative when current sales already exceed the target.
            dict.Add("unfinishmoney", (accountMoney - nowmoney).ToString("C2"));

            // Dropping the time of day makes the day and week counts below measure from midnight.
            begintime = new DateTime(begintime.Year, begintime.Month, begintime.Day);
            endtime = new DateTime(endtime.Year, endtime.Month, endtime.Day);
            switch (acountype)
            {
                case AcountType.Day:
                    // Adding one day counts today as elapsed: with begintime at today's midnight,
                    // now plus a day minus begintime lies between one and two days, so Days gives
                    // 1. A begintime of tomorrow gives 0 and so null; a later begintime gives a
                    // negative count.
                    month = DateTime.Now.AddDays(1).Subtract(begintime).Days;
                    if (month == 0)
                        return null;
                    dict.Add("avgtime", month.ToString() + "天");
                    // Rounded to cents with halves away from zero, e.g. 1,000 over 3 days gives
                    // 333.33.
                    avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
                    dict.Add("avgsalemoney", avgsalemoney.ToString("C2") + "/天");
                    // Whole days from now to the end date's midnight, leaving out the rest of
                    // today; the value is negative once the end date is before today.
                    lastmonth = endtime.Subtract(DateTime.Now).Days;
                    break;
                case AcountType.Month:
                    // Counts calendar months inclusively: a start in month 11 and now in month 2
                    // of the next year gives 1 * 12 + (2 - 11 + 1) = 4.
                    month = Math.Abs(DateTime.Now.Year - begintime.Year) * 12 + (DateTime.Now.Month - begintime.Month + 1);
                    if (month == 0)
                        return null;
                    dict.Add("avgtime", month.ToString() + "个月");
                    avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
                    dict.Add("avgsalemoney", avgsalemoney.ToString("C2") + "/月");
                    // Months left after the current one: now in month 3 and the end in month 12 of
                    // the same year gives 0 * 12 + (12 - 3) = 9.
                    lastmonth = Math.Abs(endtime.Year - DateTime.Now.Year) * 12 + (endtime.Month - DateTime.Now.Month);
                    break;
                case AcountType.Week:
                    //求周数。
                    // Weeks start on Sunday and are counted from Sunday 7 January of year 1, so they run on
                    // across New Year.
                    DateTime firstSunday = new DateTime(1, 1, 7);
                    //开始周数
                    int startWeek = begintime.Subtract(firstSunday).Days / 7;
                    //结束周数
                    int endWeek = DateTime.Now.Subtract(firstSunday).Days / 7;

                    // Week index of the end date, separate from endWeek above, which is the week
                    // index of now.
                    int endweek = endtime.Subtract(firstSunday).Days / 7;

                    // Elapsed weeks counted inclusively, so a begintime in the current week gives
                    // 1.
                    month = endWeek - startWeek + 1;
                    if (month == 0)
                        return null;
                    dict.Add("avgtime", month.ToString() + "周");
                    avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
                    dict.Add("avgsalemoney", avgsalemoney.ToString("C2") + "/周");
                    // Whole weeks after the current one up to the end date's week.
                    lastmonth = endweek - endWeek;
                    break;
                // Any other value adds no avgtime or avgsalemoney entry and leaves the average and
                // remaining count at 0, so the forecast below is 0.
                default:
                    break;

            }

            // Projects the average over the remaining periods, e.g. 333.33 per day over 10 days
            // gives 3,333.30.
            decimal forecastsum = avgsalemoney * lastmonth;
            dict.Add("forecastsum", forecastsum.ToString("C2"));

            // What the target still lacks after current sales and the projection; zero or negative
            // when the projection already covers it.
            decimal lastunmoney = accountMoney - nowmoney - forecastsum;
            dict.Add("lastunmoney", lastunmoney.ToString("C2"));

            // The guard prevents division by zero below. When the rate or the average signed
            // amount is unknown, or nothing is left to cover, it reports zero customers.
            if (avgSignedMoney != 0 && signedRate > 0 && lastunmoney > 0)
            {
                // Truncation drops the fraction, and the remainder check then adds one.
                // For example, 23,000 / 10,000 = 2.3 gives "2", and the remainder of 3,000 makes
                // it 3.
                int needcustCount = Convert.ToInt32(Math.Truncate(lastunmoney / avgSignedMoney));
                if (lastunmoney % avgSignedMoney > 0)
                    needcustCount++;
                // 100 % (rate * 100) is nonzero exactly when 1 / signedRate is not a whole number;
                // this rounded-up 1 / signedRate is added to the customer count from the amount,
                // not multiplied with it.
                if (100 % (signedRate * 100) > 0)
                {
                    // The quotient is truncated, so a rate of 0.4 gives 100 / 40 = 2.5, which
                    // becomes 2, plus 1 = 3.
                    needcustCount += Convert.ToInt32(Math.Truncate(100 / (signedRate * 100))) + 1;
                }
                else
                {
                    // The quotient is whole here, e.g. a rate of 0.25 adds 100 / 25 = 4.
                    needcustCount += Convert.ToInt32(100 / (signedRate * 100));
                }
                // N0 prints the count with group separators and no decimals.
                dict.Add("needcustcount", needcustCount.ToString("N0"));
            }
            else
            {
                dict.Add("needcustcount", "0");
            }

            return dict;
        }

        /// <summary>
        /// Produces one row per user in the data layer's team result, with the same figures as
        /// GetEasySaleForecast; userid goes to the data layer as a string.
        /// </summary>
        public DataTable GetTeamEasySaleForecast(DateTime begintime, DateTime endtime, string userid,
            decimal accountMoney, SalesForecast.AcountType acountype)
        {
            // Rows use the schema from CreateTable, so amounts are stored as formatted text.
            DataTable dtueser = CreateTable();

            decimal nowmoney = new decimal(0);
            //已进行的月数
            int month = 0;
            //每月平均几票
            int avgorder = 0;
            //距离结束时间的月数
            int lastmonth = 0;
            decimal avgsalemoney = new decimal(0);
            //签单率
            decimal signedRate = new decimal(0);
            //平均签单额
            decimal avgSignedMoney = new decimal(0);
            decimal forecastsum = new decimal(0);
            decimal lastunmoney = new decimal(0);

            // The dates are truncated before the data layer query here, so it receives midnight
            // values.
            begintime = new DateTime(begintime.Year, begintime.Month, begintime.Day);
            endtime = new DateTime(endtime.Year, endtime.Month, endtime.Day);

            DataTable dt = dal.GetTeamEasySaleForecast(begintime, endtime, userid);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Convert.ToDecimal and Convert.ToInt32 throw on a DBNull cell, so salemoney,
                // custsum, avgrate and avgmoney must hold a value in every row.
                nowmoney = Convert.ToDecimal(dt.Rows[i]["salemoney"]);
                avgorder = Convert.ToInt32(dt.Rows[i]["custsum"]);
                signedRate = Convert.ToDecimal(dt.Rows[i]["avgrate"]);
                avgSignedMoney = Convert.ToDecimal(dt.Rows[i]["avgmoney"]);

                DataRow dr = dtueser.NewRow();
                dr["userid"] = dt.Rows[i]["userid"];
                dr["myname"] = dt.Rows[i]["myname"];
                // Every user's gap is measured against the same accountMoney target.
                dr["unfinishmoney"] = (accountMoney - nowmoney).ToString("C2");
                dr["nowmoney"] = nowmoney.ToString("C2");
                switch (acountype)
                {
                    case AcountType.Day:
                        // Same day count as in GetEasySaleForecast; it depends only on begintime
                        // and the clock, and returning null here drops any rows already built.
                        month = DateTime.Now.AddDays(1).Subtract(begintime).Days;
                        if (month == 0)
                            return null;
                        dr["avgtime"] = month.ToString() + "天";
                        avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
                        dr["avgsum"] = avgsalemoney.ToString("C2") + "/天";
                        lastmonth = endtime.Subtract(DateTime.Now).Days;
                        break;
                    case AcountType.Month:
                        month = Math.Abs(DateTime.Now.Year - begintime.Year) * 12 + (DateTime.Now.Month - begintime.Month + 1);
                        if (month == 0)
                            return null;
                        dr["avgtime"] = month.ToString() + "个月";
                        avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
                        dr["avgsum"] = avgsalemoney.ToString("C2") + "/月";
                        lastmonth = Math.Abs(endtime.Year - DateTime.Now.Year) * 12 + (endtime.Month - DateTime.Now.Month);
                        break;
                    case AcountType.Week:
                        //求周数。
                        // Weeks start on Sunday and are counted from Sunday 7 January of year 1, so they run on
                        // across New Year.
                        DateTime firstSunday = new DateTime(1, 1, 7);
                        //开始周数
                        int startWeek = begintime.Subtract(firstSunday).Days / 7;
                        //结束周数
                        int endWeek = DateTime.Now.Subtract(firstSunday).Days / 7;

                        int endweek = endtime.Subtract(firstSunday).Days / 7;

                        month = endWeek - startWeek + 1;
                        if (month == 0)
                            return null;
                        dr["avgtime"] = month.ToString() + "周";
                        avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
                        dr["avgsum"] = avgsalemoney.ToString("C2") + "/周";
                        lastmonth = endweek - endWeek;
                        break;
                    default:
                        break;

                }

                // Uses the average and remaining count that the switch set for this row.
                forecastsum = avgsalemoney * lastmonth;

                lastunmoney = accountMoney - nowmoney - forecastsum;
                dr["forecastsum"] = forecastsum.ToString("C2");
                dr["lastunmoney"] = lastunmoney.ToString("C2");

                // Same customer-count rule as in GetEasySaleForecast, applied to this user's rate
                // and average signed amount.
                if (avgSignedMoney != 0 && signedRate > 0 && lastunmoney > 0)
                {
                    int needcustCount = Convert.ToInt32(Math.Truncate(lastunmoney / avgSignedMoney));
                    if (lastunmoney % avgSignedMoney > 0)
                        needcustCount++;
                    if (100 % (signedRate * 100) > 0)
                    {
                        needcustCount += Convert.ToInt32(Math.Truncate(100 / (signedRate * 100))) + 1;
                    }
                    else
                    {
                        needcustCount += Convert.ToInt32(100 / (signedRate * 100));
                    }
                    dr["needcustcount"] = needcustCount.ToString("N0");
                }
                else
                {
                    dr["needcustcount"] = "0";
                }

                // The row is added only after every column has been set.
                dtueser.Rows.Add(dr);
            }


            // An empty team result gives an empty table, not null.
            return dtueser;
        }

        /// <summary>
        /// Returns a one-row table with the team's combined figures in the same schema as the
        /// per-user table; the data layer fills the totals by ref for the given userid.
        /// </summary>
        public DataTable GetEasySaleForecast2(DateTime begintime, DateTime endtime, decimal accountMoney, int userid, SalesForecast.AcountType acountype)
        {
            DataTable dtu = CreateTable();
            DataRow dr = dtu.NewRow();
            decimal nowmoney = new decimal(0);
            //已进行的月数
            int month = 0;
            //每月平均几票
            int avgorder = 0;
            //距离结束时间的月数
            int lastmonth = 0;
            decimal avgsalemoney = new decimal(0);
            //签单率
            decimal signedRate = new decimal(0);
            //平均签单额
            decimal avgSignedMoney = new decimal(0);

            dal.GetTeamEasySaleForecast2(begintime, endtime, userid, ref nowmoney, ref avgorder, ref signedRate, ref avgSignedMoney);
            // A fixed label marks the summary row; userid is not set and stays DBNull.
            dr["myname"] = "本团队";
            dr["unfinishmoney"] = (accountMoney - nowmoney).ToString("C2");

            // Truncation follows the data layer call here, so the query sees the times the caller
            // passed.
            begintime = new DateTime(begintime.Year, begintime.Month, begintime.Day);
            endtime = new DateTime(endtime.Year, endtime.Month, endtime.Day);
            switch (acountype)
            {
                case AcountType.Day:
                    month = DateTime.Now.AddDays(1).Subtract(begintime).Days;
                    // A zero count discards the prepared row and returns null instead of a table.
                    if (month == 0)
                        return null;
                    dr["avgtime"] = month.ToString() + "天";
                    avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
                    dr["avgsum"] = avgsalemoney.ToString("C2") + "/天";
                    lastmonth = endtime.Subtract(DateTime.Now).Days;
                    break;
                case AcountType.Month:
                    month = Math.Abs(DateTime.Now.Year - begintime.Year) * 12 + (DateTime.Now.Month - begintime.Month + 1);
                    if (month == 0)
                        return null;
                    dr["avgtime"] = month.ToString() + "个月";
                    avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
                    dr["avgsum"] = avgsalemoney.ToString("C2") + "/月";
                    lastmonth = Math.Abs(endtime.Year - DateTime.Now.Year) * 12 + (endtime.Month - DateTime.Now.Month);
                    break;
                case AcountType.Week:
                    //求周数。
                    // Weeks start on Sunday and are counted from Sunday 7 January of year 1, so they run on
                    // across New Year.
                    DateTime firstSunday = new DateTime(1, 1, 7);
                    //开始周数
                    int startWeek = begintime.Subtract(firstSunday).Days / 7;
                    //结束周数
                    int endWeek = DateTime.Now.Subtract(firstSunday).Days / 7;

                    int endweek = endtime.Subtract(firstSunday).Days / 7;


                    month = endWeek - startWeek + 1;
                    if (month == 0)
                        return null;
                    dr["avgtime"] = month.ToString() + "周";
                    avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
                    dr["avgsum"] = avgsalemoney.ToString("C2") + "/周";
                    lastmonth = endweek - endWeek;
                    break;
                default:
                    break;
            }
            // With an unmatched acountype the switch sets nothing and this forecast is 0.
            decimal forecastsum = avgsalemoney * lastmonth;
            dr["forecastsum"] = forecastsum.ToString("C2");

            decimal lastunmoney = accountMoney - nowmoney - forecastsum;
            dr["lastunmoney"] = lastunmoney.ToString("C2");

            // Same customer-count rule as in GetEasySaleForecast, applied to the team totals.
            if (avgSignedMoney != 0 && signedRate > 0 && lastunmoney > 0)
            {
                int needcustCount = Convert.ToInt32(Math.Truncate(lastunmoney / avgSignedMoney));
                if (lastunmoney % avgSignedMoney > 0)
                    needcustCount++;
                if (100 % (signedRate * 100) > 0)
                {
                    needcustCount += Convert.ToInt32(Math.Truncate(100 / (signedRate * 100))) + 1;
                }
                else
                {
                    needcustCount += Convert.ToInt32(100 / (signedRate * 100));
                }
                dr["needcustcount"] = needcustCount.ToString("N0");
            }
            else
            {
                dr["needcustcount"] = "0";
            }
            // NewRow alone does not put the row in the table; it becomes part of it only here.
            dtu.Rows.Add(dr);
            return dtu;
        }

        /// <summary>
        /// Month-only forecast for projects, returning the same eight dictionary keys as
        /// GetEasySaleForecast, or null when the month count is zero.
        /// </summary>
        public Dictionary<string, string> GetProjectSaleForecast(DateTime begintime, DateTime endtime, decimal accountMoney, int userid)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>(7);
            decimal nowmoney = new decimal(0);
            //已进行的月数
            int month = 0;
            //距离结束时间的月数
            int lastmonth = 0;
            decimal avgsalemoney = new decimal(0);
            //签单率
            decimal signedRate = new decimal(0);
            //平均签单额
            decimal avgSignedMoney = new decimal(0);

            // The month value the data layer writes through ref is replaced below by the calendar
            // count between begintime and now.
            dal.GetProjectSaleForecast(begintime, endtime, userid, ref nowmoney, ref month, ref signedRate, ref avgSignedMoney);

            dict.Add("money", accountMoney.ToString("C2"));
            dict.Add("nowmoney", nowmoney.ToString("C2"));
            dict.Add("unfinishmoney", (accountMoney - nowmoney).ToString("C2"));

            begintime = new DateTime(begintime.Year, begintime.Month, begintime.Day);
            endtime = new DateTime(endtime.Year, endtime.Month, endtime.Day);

            // Inclusive month count, as in GetEasySaleForecast: the start month and the current
            // month both count.
            month = Math.Abs(DateTime.Now.Year - begintime.Year) * 12 + (DateTime.Now.Month - begintime.Month + 1);
            if (month == 0)
                return null;
            dict.Add("avgtime", month.ToString() + "个月");
            avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
            dict.Add("avgsalemoney", avgsalemoney.ToString("C2") + "/月");
            // Months remaining after the current one up to the end month.
            lastmonth = Math.Abs(endtime.Year - DateTime.Now.Year) * 12 + (endtime.Month - DateTime.Now.Month);
            decimal forecastsum = avgsalemoney * lastmonth;
            dict.Add("forecastsum", forecastsum.ToString("C2"));

            decimal lastunmoney = accountMoney - nowmoney - forecastsum;
            dict.Add("lastunmoney", lastunmoney.ToString("C2"));

            // Same customer-count rule as in GetEasySaleForecast: amount gap rounded up, plus the
            // rounded-up 1 / signedRate.
            if (avgSignedMoney != 0 && signedRate > 0 && lastunmoney > 0)
            {
                int needcustCount = Convert.ToInt32(Math.Truncate(lastunmoney / avgSignedMoney));
                if (lastunmoney % avgSignedMoney > 0)
                    needcustCount++;
                if (100 % (signedRate * 100) > 0)
                {
                    needcustCount += Convert.ToInt32(Math.Truncate(100 / (signedRate * 100))) + 1;
                }
                else
                {
                    needcustCount += Convert.ToInt32(100 / (signedRate * 100));
                }
                dict.Add("needcustcount", needcustCount.ToString("N0"));
            }
            else
            {
                dict.Add("needcustcount", "0");
            }

            return dict;
        }

        /// <summary>
        /// Per-user project forecast table built from the salemoney, projectsum, avgrate and
        /// avgmoney columns of the data layer's result.
        /// </summary>
        public DataTable GetTeamProjectSaleForecast(DateTime begintime, DateTime endtime, string userid, decimal accountMoney)
        {
            DataTable dtueser = CreateTable();

            decimal nowmoney = new decimal(0);
            //已进行的月数
            int month = 0;
            //距离结束时间的月数
            int lastmonth = 0;
            decimal avgsalemoney = new decimal(0);
            //签单率
            decimal signedRate = new decimal(0);
            //平均签单额
            decimal avgSignedMoney = new decimal(0);
            decimal forecastsum = new decimal(0);
            decimal lastunmoney = new decimal(0);

            begintime = new DateTime(begintime.Year, begintime.Month, begintime.Day);
            endtime = new DateTime(endtime.Year, endtime.Month, endtime.Day);

            DataTable dt = dal.GetTeamProjectSaleForecast(begintime, endtime, userid);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each of these conversions throws on a DBNull cell.
                nowmoney = Convert.ToDecimal(dt.Rows[i]["salemoney"]);
                month = Convert.ToInt32(dt.Rows[i]["projectsum"]);
                signedRate = Convert.ToDecimal(dt.Rows[i]["avgrate"]);
                avgSignedMoney = Convert.ToDecimal(dt.Rows[i]["avgmoney"]);

                DataRow dr = dtueser.NewRow();
                dr["userid"] = dt.Rows[i]["userid"];
                dr["myname"] = dt.Rows[i]["myname"];
                dr["unfinishmoney"] = (accountMoney - nowmoney).ToString("C2");
                dr["nowmoney"] = nowmoney.ToString("C2");

                // The month count depends only on begintime and the clock, so it is the same for
                // every row; zero discards the rows built so far and returns null.
                month = Math.Abs(DateTime.Now.Year - begintime.Year) * 12 + (DateTime.Now.Month - begintime.Month + 1);
                if (month == 0)
                    return null;
                dr["avgtime"] = month.ToString() + "个月";
                avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
                dr["avgsum"] = avgsalemoney.ToString("C2") + "/月";
                lastmonth = Math.Abs(endtime.Year - DateTime.Now.Year) * 12 + (endtime.Month - DateTime.Now.Month);
                forecastsum = avgsalemoney * lastmonth;

                lastunmoney = accountMoney - nowmoney - forecastsum;
                dr["forecastsum"] = forecastsum.ToString("C2");
                dr["lastunmoney"] = lastunmoney.ToString("C2");

                // Same customer-count rule as in GetEasySaleForecast, per user.
                if (avgSignedMoney != 0 && signedRate > 0 && lastunmoney > 0)
                {
                    int needcustCount = Convert.ToInt32(Math.Truncate(lastunmoney / avgSignedMoney));
                    if (lastunmoney % avgSignedMoney > 0)
                        needcustCount++;
                    if (100 % (signedRate * 100) > 0)
                    {
                        needcustCount += Convert.ToInt32(Math.Truncate(100 / (signedRate * 100))) + 1;
                    }
                    else
                    {
                        needcustCount += Convert.ToInt32(100 / (signedRate * 100));
                    }
                    dr["needcustcount"] = needcustCount.ToString("N0");
                }
                else
                {
                    dr["needcustcount"] = "0";
                }

                dtueser.Rows.Add(dr);
            }


            // An empty team result gives an empty table, not null.
            return dtueser;
        }

        /// <summary>
        /// One-row team total for projects, filled from the data layer's ref values for userid;
        /// here accountMoney comes before userid in the parameter list, unlike
        /// GetTeamProjectSaleForecast.
        /// </summary>
        public DataTable GetTeamProjectSaleForecast2(DateTime begintime, DateTime endtime, decimal accountMoney, int userid)
        {
            DataTable dtu = CreateTable();
            DataRow dr = dtu.NewRow();
            decimal nowmoney = new decimal(0);
            //已进行的月数
            int month = 0;
            //距离结束时间的月数
            int lastmonth = 0;
            decimal avgsalemoney = new decimal(0);
            //签单率
            decimal signedRate = new decimal(0);
            //平均签单额
            decimal avgSignedMoney = new decimal(0);

            dal.GetProjectSaleForecast2(begintime, endtime, userid, ref nowmoney, ref month, ref signedRate, ref avgSignedMoney);
            // A fixed label marks the summary row; userid stays DBNull.
            dr["myname"] = "本团队";
            dr["unfinishmoney"] = (accountMoney - nowmoney).ToString("C2");

            begintime = new DateTime(begintime.Year, begintime.Month, begintime.Day);
            endtime = new DateTime(endtime.Year, endtime.Month, endtime.Day);

            // Inclusive month count between begintime and now; zero gives null instead of a table.
            month = Math.Abs(DateTime.Now.Year - begintime.Year) * 12 + (DateTime.Now.Month - begintime.Month + 1);
            if (month == 0)
                return null;
            dr["avgtime"] = month.ToString() + "个月";
            avgsalemoney = Math.Round(nowmoney / month, 2, MidpointRounding.AwayFromZero);
            dr["avgsum"] = avgsalemoney.ToString("C2") + "/月";
            lastmonth = Math.Abs(endtime.Year - DateTime.Now.Year) * 12 + (endtime.Month - DateTime.Now.Month);
            decimal forecastsum = avgsalemoney * lastmonth;
            dr["forecastsum"] = forecastsum.ToString("C2");

            decimal lastunmoney = accountMoney - nowmoney - forecastsum;
            dr["lastunmoney"] = lastunmoney.ToString("C2");

            // Same customer-count rule as in GetEasySaleForecast, applied to the team totals.
            if (avgSignedMoney != 0 && signedRate > 0 && lastunmoney > 0)
            {
                int needcustCount = Convert.ToInt32(Math.Truncate(lastunmoney / avgSignedMoney));
                if (lastunmoney % avgSignedMoney > 0)
                    needcustCount++;
                if (100 % (signedRate * 100) > 0)
                {
                    needcustCount += Convert.ToInt32(Math.Truncate(100 / (signedRate * 100))) + 1;
                }
                else
                {
                    needcustCount += Convert.ToInt32(100 / (signedRate * 100));
                }
                dr["needcustcount"] = needcustCount.ToString("N0");
            }
            else
            {
                dr["needcustcount"] = "0";
            }
            // The single row is added only once every figure is set.
            dtu.Rows.Add(dr);
            return dtu;
        }

        /// <summary>
        /// Schema shared by the team tables: userid is the only typed column, and every other
        /// column holds strings already formatted by the methods above.
        /// </summary>
        private DataTable CreateTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("userid", Type.GetType("System.Int32"));
            dt.Columns.Add("myname", Type.GetType("System.String"));
            dt.Columns.Add("avgtime", Type.GetType("System.String"));
            dt.Columns.Add("avgsum", Type.GetType("System.String"));
            dt.Columns.Add("nowmoney", Type.GetType("System.String"));
            dt.Columns.Add("unfinishmoney", Type.GetType("System.String"));
            dt.Columns.Add("forecastsum", Type.GetType("System.String"));
            dt.Columns.Add("lastunmoney", Type.GetType("System.String"));
            dt.Columns.Add("needcustcount", Type.GetType("System.String"));
            return dt;
        }
    }
}
