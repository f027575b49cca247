/*
 * Holds closing figures for a project keyed by projectid: nullable decimal factsum, factpay and
 * factprofit, an int acceptstate, a checker's id and name as strings, an optional date and
 * remarks.
 */
using System;

namespace Allerex.SMS.Model.f
{
    public class f_endproject
    {
        public f_endproject()
        {
        }
        private int _projectid;

        public int projectid
        {
            get { return _projectid; }
            set { _projectid = value; }
        }
        /// <summary>
        /// The three amounts are nullable decimals, so "not entered" is null and distinct from 0.
        /// </summary>
        private decimal? _factsum;

        public decimal? factsum
        {
            get { return _factsum; }
            set { _factsum = value; }
        }
        private decimal? _factpay;

        public decimal? factpay
        {
            get { return _factpay; }
            set { _factpay = value; }
        }
        /// <summary>
        /// factprofit is stored as given; nothing here computes it from factsum and factpay.
        /// </summary>
        private decimal? _factprofit;

        public decimal? factprofit
        {
            get { return _factprofit; }
            set { _factprofit = value; }
        }
        /// <summary>
        /// acceptstate is a plain int starting at 0, with no text partner here.
        /// </summary>
        private int _acceptstate;

        public int acceptstate
        {
            get { return _acceptstate; }
            set { _acceptstate = value; }
        }
        /// <summary>
        /// checkmanid is a string, not an int, so it may hold any text.
        /// </summary>
        private string _checkmanid;

        public string checkmanid
        {
            get { return _checkmanid; }
            set { _checkmanid = value; }
        }
        private string _checkman;

        public string checkman
        {
            get { return _checkman; }
            set { _checkman = value; }
        }
        /// <summary>
        /// Nullable, so a record with no date holds null.
        /// </summary>
        private DateTime? _setdate;

        public DateTime? setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
        private string _remarks;

        public string remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
    }
}
