/*
 * Declares integer enumerations whose values serve as fixed identifiers: table numbers
 * (OptionTable, GridTable, FiledTable), per-table option ids in the E_ enums, consecutive field
 * ids in the enums named after tables, and call and channel state codes. FieldList matches a
 * FiledTable member's integer against the tableid column. So changing a value, or reordering an
 * enum that relies on implicit numbering, changes what it refers to. Several enums give one
 * subject the same number: c_customer, vw_customer and FiledTable.vw_customer are all 25.
 */
using System;

namespace Allerex.SMS.SysOperation
{
    /// <summary>
    /// Declaration order is not numeric order: a_trainplan = 8 follows c_service = 33. The values
    /// leave gaps such as 1 to 3 and 18 to 22, so each value has to be kept as written.
    /// </summary>
    public enum OptionTable : int
    {
        commom = 0,

        f_project = 4,

        a_advice = 7,

        u_competitor = 24,

        c_customer = 25,

        c_intercust = 27,

        c_order = 28,

        c_contactman = 30,

        c_contact = 31,

        c_quotation = 32,

        c_service = 33,

        a_trainplan = 8,

        a_chapter = 11,

        a_course = 10,

        a_learn = 12,

        a_practice = 13,

        a_paper = 14,

        a_exams = 15,

        aim_aim = 17,

        u_document = 23,

        c_offenword = 34,

        c_care = 35,

        o_resource = 36,

        o_sellwords = 37,

        o_remind = 38,

        f_customer = 39,

        f_contactman = 40,

        c_chance = 41,

        f_custneeds = 42,

    }
    /// <summary>
    /// 公共类型ID
    /// </summary>
    public enum E_commom : int
    {
        /// <summary>
        /// The numbering runs 1 to 5 and then jumps to business = 548, so a member added after
        /// business without a value would get 549.
        /// </summary>
        checkstate = 1,
        //通用状态
        state = 2,
        //难易、重要程度
        importantlevel = 3,
        //回访结果
        resultid = 4,
        //受理状态
        acceptstate=5,
        
        //事由，或者业务类型
        business=548
    }

    /// <summary>
    /// f_project 项目
    /// </summary>
    public enum E_f_project : int
    {
        sortid=50
    }
    /// <summary>
    /// a_advice 范例
    /// </summary>
    public enum E_a_advice : int
    {
        styleid = 147,
        sortid = 148,
        kind = 153
    }
    /// <summary>
    /// a_trainplan 培训计划
    /// </summary>
    public enum E_a_trainplan : int
    {
        kind=172
    }
    /// <summary>
    /// a_chapter 案例分类
    /// </summary>
    public enum E_a_chapter : int
    {
        sortid=202
    }
    /// <summary>
    /// a_course 案例
    /// </summary>
    public enum E_a_course : int
    {
        source=189,
        sortid=194,
        actionid=195
    }
    /// <summary>
    /// a_learn 课程类型
    /// </summary>
    public enum E_a_learn : int
    {
        kind=217
    }
    

    /// <summary>
    /// a_practice 练习类型
    /// </summary>
    public enum E_a_practice : int
    {
        kind=225
    }
    /// <summary>
    /// a_paper 试卷类型
    /// </summary>
    public enum E_a_paper : int
    {
        sortid = 241
    }
    /// <summary>
    /// a_exams 考试
    /// </summary>
    public enum E_a_exams : int
    {
        sortid=245
    }
    /// <summary>
    /// aim_aim 客户需求
    /// </summary>
    public enum E_aim_aim : int
    {
        aimtypeid=262
    }
    /// <summary>
    /// u_document 站点
    /// </summary>
    public enum E_u_document : int
    {
        sortid=347
    }
    /// <summary>
    /// u_competitor 竞争对手
    /// </summary>
    public enum E_u_competitor : int
    {
        cmptype=367
    }

    /// <summary>
    /// c_customer 客户
    /// </summary>
    public enum E_c_customer : int
    {
        /// <summary>
        /// state = 412 is declared after sortid = 413; because every value is explicit, declaration
        /// order does not affect the numbers.
        /// </summary>
        sourceid=391,
        stepid=410,
        followstate=411,
        sortid=413,
        state=412
    }

    /// <summary>
    /// c_contactman 联系人
    /// </summary>
    public enum E_c_contactman : int
    {
        sortid=557,
        impression=573
    }

    /// <summary>
    /// c_intercust 来电记录
    /// </summary>
    public enum E_c_intercust : int
    {
        stepid = 452,
        stepstate = 453,
        reason = 457
    }

    /// <summary>
    /// c_order 订单
    /// </summary>
    public enum E_c_order : int
    {
        paystate=501,
        goodsstate=502,
        state=514,
        paytype=503,
        invoicetype=504,
        stepid=513
    }

    /// <summary>
    /// c_contact 回访
    /// </summary>
    public enum E_c_contact : int
    {
        //方式
        contactype=580,
        stepid=582
    }

    /// <summary>
    /// c_quotation 报价
    /// </summary>
    public enum E_c_quotation : int
    {
        sortid=607
    }
    /// <summary>
    /// c_service 服务
    /// </summary>
    public enum E_c_service : int
    {
        dealtype=644,
        sortid=645,
        urgentlevel=646,
        source=647,
        result=656,
        statisfied=657
    }

    /// <summary>
    /// c_offenword 常用语
    /// </summary>
    public enum E_c_offenword : int
    {
        sortid = 680

    }
    /// <summary>
    /// c_care 关怀
    /// </summary>
    public enum E_c_care : int
    {
        sortid=683
    }
    /// <summary>
    /// o_resource 检索信息
    /// </summary>
    public enum E_o_resource : int
    {
        sortid = 684
    }
    /// <summary>
    /// o_sellwords 话术
    /// </summary>
    public enum E_o_sellwords : int
    {
        sort=685
    }
    /// <summary>
    /// f_customer 潜在客户
    /// </summary>
    public enum E_f_customer : int
    {
        
        sortid=689
    }

    /// <summary>
    /// f_contactman 潜在客户联系人
    /// </summary>
    public enum E_f_contactman : int
    {
        sortid=690
    }
    /// <summary>
    /// f_custneeds 潜在客户需求
    /// </summary>
    public enum E_f_custneeds : int
    {
        important=691
    }
    /// <summary>
    /// c_chance 商机
    /// </summary>
    public enum E_c_chance : int
    {
        stepid=692
    }

    /// <summary>
    /// ACD的状态码
    /// </summary>
    public enum EnumStep
    {
        /// <summary>
        /// No member has an explicit value, so each takes its position, and inserting or moving one
        /// renumbers every member after it.
        /// </summary>
        S_CALL_STANDBY,                                //     *  0 空闲 
        S_CALL_PICKUPED     ,                           //     *  1 摘机
        S_CALL_RINGING     ,                            //     *  2 振铃   
        S_CALL_TALKING                            ,     //     *  3 通话  
        STATE_OnPlugIn  ,               //         4
        STATE_OnPlugOut     ,           //         5
        STATE_OnDeviceAlarm          , //            6
        STATE_OnDeviceError ,              //         7
        S_CALL_WaitPickUp    ,             //         8
        S_CALL_CallOutTalk      ,          //         9

    }

    /// <summary>
    /// VC CDK状态码
    /// </summary>
    public enum ChStateChinese
    {
        /// <summary>
        /// Implicit members count on from the member before them. 座席等待挂机 = 1000 is explicit, but
        /// 等待拨号音 = 4 resets the count, so 拨号 is 5, 等待拨号结果 6 and 挂起 7.
        /// </summary>
        空闲,                //0
        摘机,
        振铃,
        通话,               
        座席等待挂机 = 1000,
        等待拨号音 = 4,
        拨号,
        等待拨号结果,
        挂起,

        /// <summary>
        /// The count carries on across the blank line: 断线 8, 等待被叫摘机 9 and so on up to 呼出锁定 12. The
        /// jump to 对端闭塞 = 19 leaves 13 to 18 unassigned, and 本端闭塞 takes 20.
        /// </summary>
        断线,
        等待被叫摘机,
        内部状态,
        通道不可用,
        呼出锁定,
        对端闭塞 = 19,
        本端闭塞,
        /// <summary>
        /// This run goes from 30 to 等待停发A3p信号 = 38, leaving 39 unassigned. 等待后向占用证实信令 = 40 then
        /// starts a run ending at 检测A3p信号 = 45.
        /// </summary>
        等待接收被叫号码 = 30,
        等待前向停发,
        等待接收CALLERID号码,
        等待接收KD信号,
        等待KD信号停发,
        发送示闲信令,
        等待对端示闲,
        冗余号码拦截,
        等待停发A3p信号,
        等待后向占用证实信令 = 40,
        发送被叫号码,
        等待应用程序追加电话号码,
        发送主叫号码,
        等待接收KB信号,
        检测A3p信号,
        /// <summary>
        /// 传真呼叫建立 is 51 and 传真呼叫释放 is 59, then 复位MODEM 60 and 初始化MODEM 61.
        /// </summary>
        状态转移过程中 = 50,
        传真呼叫建立,
        传真报文前处理,
        传真发送中向接收方发送DCS信号,
        传真报文传输前传输训练,
        传真报文传输中,
        传真报文后处理,
        传真报文传输下一页,
        传真发送中报文传输结束,
        传真呼叫释放,
        复位MODEM,
        初始化MODEM,
        /// <summary>
        /// The explicit 62 equals what the count would give after 61, so it only pins the value.
        /// The next two members are 63 and 64.
        /// </summary>
        传真接收中接收发方的DCS信号=62,
        传真接收中向发方发送训练失败信号FTT,
        传真接收中向发方发送可接受的证实信号CFR,
        /// <summary>
        /// This run ends at 等待设置主叫 = 77, and 等待网络响应 = 81 leaves 78 to 80 unassigned.
        /// </summary>
        等待电路群复原 = 70,
        等待后续地址消息,
        等待GSM消息,
        等待主叫拆线信号,
        等待接收入局字冠,
        七号信令等待拨号结果,
        等待释放监护信号,
        等待设置主叫,
        /// <summary>
        /// 81 to 85 run implicitly, so the explicit 等待对方发提醒信号 = 86 matches the count, and the two
        /// members after it are 87 and 88.
        /// </summary>
        等待网络响应 = 81,
        请追加号码,
        检测到呼入,
        正在接收号码,
        准备进入通话,
        等待对方发提醒信号 = 86,
        呼出时为刚发起呼叫,
        等待释放完成,
        磁石模块正在发送振铃 = 100,
        复原 = 110,
        等待后向证实 = 111,
        等待KB = 112,
        等待后继号码 = 120,
        等待释放完成消息 = 121,
        电路复原 = 122,
        本地闭塞 = 123,
        远端闭塞 = 124,
        等待呼出结果 = 125,
        等待主叫号码 = 126,
        被监控话路处于非空闲状态 = 128,
        通话后收到暂停 = 129
    }



    /// <summary>
    /// default(Enumphonestyle), the value of an unset field, is phonbox (0), not no (-1).
    /// </summary>
    public enum Enumphonestyle
    {
        no = -1,
        phonbox = 0,
        cti = 1,
        recbox = 2
    } 

    /// <summary>
    /// The implicit values run from 0 for sys_sort to 6 for sys_biz, so the member order is the
    /// numbering.
    /// </summary>
    public enum OtherOptionsField
    {
        sys_sort,
        sys_note,
        sys_note1,
        sys_province,
        sys_city,
        sys_area,
        sys_biz
    }
    
    /// <summary>
    /// Several entries pair a value with ten times it, such as vw_advice 7 and vw_adviceT 70, or
    /// vw_service 33 and vw_complaint 330. vw_followtaskListT = 39 breaks that pattern.
    /// </summary>
    public enum GridTable
    {
        vw_advice = 7,
        vw_adviceT = 70,
        vw_trainplan = 8,
        vw_trainplanT = 80,
        vw_course = 10,
        vw_courseT = 100,
        vw_chapter = 11,
        vw_practice = 13,
        vw_practiceT = 130,
        vw_product = 21,
        vw_document = 23,
        vw_competitor = 24,
        vw_customer = 25,
        vw_contactman = 30,
        vw_contactmanT = 300,
        vw_contact = 31,
        vw_contactT = 310,
        vw_quotation = 32,
        vw_intercust = 27,
        vw_order = 28,
        vw_service = 33,
        vw_complaint = 330,
        vw_offenword = 34,
        vw_care = 35,
        vw_careT = 350,
        vw_resource = 36,
        vw_sellwords = 37,
        vw_remind = 38,
        vw_remindT = 380,
        vw_projectlist = 4,
        vw_followtaskList = 3,
        vw_followtaskListT = 39,
        vw_aim = 17,
        vw_recordlist = 40,                 //通话记录原始数据
        vw_recordlistT = 400,       //通话记录汇总后的报表单
        vw_trunkdetail = 41,
        vw_seatdetails =42         //坐席明细统计
    }

    /// <summary>
    /// 字典表枚举
    /// </summary>
    public enum FiledTable : int
    {
        /// <summary>
        /// FieldList caches one table per member, filtering on tableid equal to the member's
        /// integer; vw_advice gives tableid='7'. Enum.GetValues returns members in ascending
        /// numeric order, so vw_projectlist (4) is processed first, and adding a member adds a
        /// cache entry.
        /// </summary>
        vw_customer = 25,
        vw_intercust = 27,
        vw_order = 28,
        vw_contactman = 30,
        vw_service = 33,
        vw_projectlist = 4,
        vw_quotation = 32,
        vw_product = 21,
        vw_competitor = 24,
        vw_advice = 7
    }
    /// <summary>
    /// 字段类型枚举
    /// </summary>
    public enum FieldType
    {
        /// <summary>
        /// FieldList.GetFieldModel parses stored columnType text against these names, so renaming a
        /// member stops rows holding the old name from parsing.
        /// </summary>
        文本,
        字典
    }

    /// <summary>
    /// int, float, decimal and char are C# keywords, hence Int, Float, Decimal and Char. Enum.Parse
    /// matches those names in lower case only when told to ignore case.
    /// </summary>
    public enum field
    {
        image = 34,
        text = 35,
        uniqueidentifier = 36,
        tinyint = 48,
        smallint = 52,
        Int = 56,
        smalldatetime = 58,
        real = 59,
        money = 60,
        datetime = 61,
        Float = 62,
        sql_variant = 98,
        ntext = 99,
        bit = 104,
        Decimal = 106,
        numeric = 108,
        smallmoney = 122,
        bigint = 127,
        varbinary = 165,
        varchar = 167,
        binary = 173,
        Char = 175,
        timestamp = 189,
        sysname = 231,
        /// <summary>
        /// sysname and nvarchar share 231, so converting 231 back to text yields only one of the
        /// two names, and the two cannot be told apart by value.
        /// </summary>
        nvarchar = 231,
        nchar = 239,
        percent = 300
    }

    /// <summary>
    /// field1 to field10 are consecutive ids from 157 to 166, so fieldN equals 156 + N. The field
    /// enums below have the same shape with their own base.
    /// </summary>
    public enum a_advice
    {
        field1 = 157,
        field2 = 158,
        field3 = 159,
        field4 = 160,
        field5 = 161,
        field6 = 162,
        field7 = 163,
        field8 = 164,
        field9 = 165,
        field10 = 166
    }

    /// <summary>
    /// Twenty consecutive ids, 424 to 443.
    /// </summary>
    public enum c_custdetail
    {
        field1 = 424,
        field2 = 425,
        field3 = 426,
        field4 = 427,
        field5 = 428,
        field6 = 429,
        field7 = 430,
        field8 = 431,
        field9 = 432,
        field10 = 433,
        field11 = 434,
        field12 = 435,
        field13 = 436,
        field14 = 437,
        field15 = 438,
        field16 = 439,
        field17 = 440,
        field18 = 441,
        field19 = 442,
        field20 = 443
    }

    /// <summary>
    /// This type shares its name with the OptionTable member c_intercust, but as a separate enum it
    /// holds field ids 466 to 485.
    /// </summary>
    public enum c_intercust
    {
        field1 = 466,
        field2 = 467,
        field3 = 468,
        field4 = 469,
        field5 = 470,
        field6 = 471,
        field7 = 472,
        field8 = 473,
        field9 = 474,
        field10 = 475,
        field11 = 476,
        field12 = 477,
        field13 = 478,
        field14 = 479,
        field15 = 480,
        field16 = 481,
        field17 = 482,
        field18 = 483,
        field19 = 484,
        field20 = 485
    }

    /// <summary>
    /// Fifteen ids, 516 to 530, which sit just above E_c_order's option ids (501 to 514).
    /// </summary>
    public enum c_order
    {
        field1 = 516,
        field2 = 517,
        field3 = 518,
        field4 = 519,
        field5 = 520,
        field6 = 521,
        field7 = 522,
        field8 = 523,
        field9 = 524,
        field10 = 525,
        field11 = 526,
        field12 = 527,
        field13 = 528,
        field14 = 529,
        field15 = 530
    }

    /// <summary>
    /// field1 = 560 to field10 = 569, above E_c_contactman's ids 557 and 573 only in part:
    /// impression = 573 lies beyond this range.
    /// </summary>
    public enum c_contactman
    {
        field1 = 560,
        field2 = 561,
        field3 = 562,
        field4 = 563,
        field5 = 564,
        field6 = 565,
        field7 = 566,
        field8 = 567,
        field9 = 568,
        field10 = 569
    }

    /// <summary>
    /// Ten consecutive ids, 585 to 594.
    /// </summary>
    public enum c_contact
    {
        field1 = 585,
        field2 = 586,
        field3 = 587,
        field4 = 588,
        field5 = 589,
        field6 = 590,
        field7 = 591,
        field8 = 592,
        field9 = 593,
        field10 = 594
    }

    /// <summary>
    /// Twenty consecutive ids, 610 to 629.
    /// </summary>
    public enum c_quotation
    {
        field1 = 610,
        field2 = 611,
        field3 = 612,
        field4 = 613,
        field5 = 614,
        field6 = 615,
        field7 = 616,
        field8 = 617,
        field9 = 618,
        field10 = 619,
        field11 = 620,
        field12 = 621,
        field13 = 622,
        field14 = 623,
        field15 = 624,
        field16 = 625,
        field17 = 626,
        field18 = 627,
        field19 = 628,
        field20 = 629

    }

    /// <summary>
    /// Fifteen consecutive ids, 663 to 677.
    /// </summary>
    public enum c_service
    {
        field1 = 663,
        field2 = 664,
        field3 = 665,
        field4 = 666,
        field5 = 667,
        field6 = 668,
        field7 = 669,
        field8 = 670,
        field9 = 671,
        field10 = 672,
        field11 = 673,
        field12 = 674,
        field13 = 675,
        field14 = 676,
        field15 = 677
    }

    /// <summary>
    /// Ten consecutive ids, 319 to 328.
    /// </summary>
    public enum sys_product
    {
        field1 = 319,
        field2 = 320,
        field3 = 321,
        field4 = 322,
        field5 = 323,
        field6 = 324,
        field7 = 325,
        field8 = 326,
        field9 = 327,
        field10 = 328
    }

    /// <summary>
    /// Fifteen consecutive ids, 374 to 388.
    /// </summary>
    public enum u_competitor
    {
        field1 = 374,
        field2 = 375,
        field3 = 376,
        field4 = 377,
        field5 = 378,
        field6 = 379,
        field7 = 380,
        field8 = 381,
        field9 = 382,
        field10 = 383,
        field11 = 384,
        field12 = 385,
        field13 = 386,
        field14 = 387,
        field15 = 388
    }
}
