/*
 * Holds two plain review shapes with no mapping or behavior. FullReview carries user fields, the
 * text, three int scores and a double Avg. UserReveiw carries Kouwei, Huanjing and Fuwu as
 * strings, plus the review text and Tags as one string.
 */
using System;
using System.Web;
using WelmeTra;


namespace WelmeTra
{
    public class FullReview
    {
        public int UserID { set; get; }
        public string Nickname { set; get; }
        public DateTime PublishTime { set; get; }
        public string ReviewContent { set; get; }
        public int Taste { set; get; }
        public int Service { set; get; }
        public int Amb { set; get; }
        public double Avg { set; get; }
    }

    public class UserReveiw
    {
        public string ID { set; get; }
        public string CName { set; get; }
        public string EName { set; get; }

        public string Kouwei { set; get; }
        public string Huanjing { set; get; }
        public string Fuwu { set; get; }
        public DateTime PublishTime { set; get; }
        public string Review { set; get; }
        public string Tags { set; get; }
    }
}
