/*
 * Data holder for one stage of a flow, tied to a flow by flowid and positioned by orderbyid. It
 * has a name, a code, a standard text, a cycle count, a decimal rate, custflow and custvalue
 * strings, creation and update times, and a reqcheck flag.
 */
using System;

namespace Allerex.SMS.Model
{
    public class f_stage
    {
        public f_stage()
        {
        }
        private int _stageid;

        public int stageid
        {
            get { return _stageid; }
            set { _stageid = value; }
        }
        private int _flowid;

        public int flowid
        {
            get { return _flowid; }
            set { _flowid = value; }
        }
        /// <summary>
        /// orderbyid is a plain int; nothing here keeps stage positions within a flow unique.
        /// </summary>
        private int _orderbyid;

        public int orderbyid
        {
            get { return _orderbyid; }
            set { _orderbyid = value; }
        }
        private string _stagename;

        public string stagename
        {
            get { return _stagename; }
            set { _stagename = value; }
        }
        private string _stagecode;

        public string stagecode
        {
            get { return _stagecode; }
            set { _stagecode = value; }
        }
        private string _standard;

        public string standard
        {
            get { return _standard; }
            set { _standard = value; }
        }
        /// <summary>
        /// The explicit 0 matches the int default, so cycles starts at 0 either way.
        /// </summary>
        private int _cycles = 0;

        public int cycles
        {
            get { return _cycles; }
            set { _cycles = value; }
        }
        /// <summary>
        /// rate is a decimal starting at 0, with no range check in the setter.
        /// </summary>
        private decimal _rate;

        public decimal rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        /// <summary>
        /// custflow and custvalue start as "", but unlike f_flow.custflow, these setters store null
        /// as given.
        /// </summary>
        private string _custflow = "";

        public string custflow
        {
            get { return _custflow; }
            set { _custflow = value; }
        }
        private string _custvalue = "";

        public string custvalue
        {
            get { return _custvalue; }
            set { _custvalue = value; }
        }
        /// <summary>
        /// setdate and updatetime are not nullable and read DateTime.MinValue until set.
        /// </summary>
        private DateTime _setdate;

        public DateTime setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
        private DateTime _updatetime;

        public DateTime updatetime
        {
            get { return _updatetime; }
            set { _updatetime = value; }
        }
        /// <summary>
        /// reqcheck starts false.
        /// </summary>
        private bool _reqcheck;

        public bool reqcheck
        {
            get { return _reqcheck; }
            set { _reqcheck = value; }
        }
    }
}
