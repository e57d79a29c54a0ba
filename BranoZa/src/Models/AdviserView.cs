/*
 * Display model for an adviser profile: name parts, job, education, biography, intro video,
 * picture, expertise, score and question count. Two computed properties shape this data for the
 * UI.
 */
using Syncfusion.XForms.BadgeView;
using System;
using System.ComponentModel;

namespace BranoZa.Models
{
    public class AdviserView
    {
        public int Id { get; set; }
        [DisplayName("کاربر")]
        public int UserId { get; set; }
        public string Lname { get; set; }
        public string FName { get; set; }
        public string TypeJob { get; set; }
        /// <summary>
        /// Joins TypeJob, FName and Lname in that order with single spaces. A null part becomes
        /// empty and leaves an extra space.
        /// </summary>
        public string FullName { get { return TypeJob + " " + FName + " " + Lname; } }
        public bool IsOnline { get; set; }
        public BadgeIcon BadgeIcon
        {
            get
            {
                // Maps online state to a Syncfusion badge icon: Offline when IsOnline is false,
                // Commend otherwise.
                if (IsOnline == false)
                    return BadgeIcon.Offline;
                else
                    return BadgeIcon.Commend;
            }
        }
        [DisplayName("تحصیلات")]
        public string Education { get; set; }
        [DisplayName("درباره من")]
        public string AboutMe { get; set; }
        [DisplayName("ویدئو معرفی")]
        public string VideoIntro { get; set; }
        [DisplayName("عکس پروفایل")]
        public string Profile { get; set; }
        [DisplayName("تخصص")]
        public string Expertise { get; set; }
        public Single Score { get; set; }
        public int CountQuestions { get; set; }
    }
}
