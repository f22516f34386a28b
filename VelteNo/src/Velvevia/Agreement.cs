/*
 * Holds the license agreement text in Arabic or English, chosen once in the constructor and
 * exposed through the public str field. Two versions exist, differing in the License definition:
 * one describes a code of English letters, numbers or an e-mail activated inside the program, the
 * other a 25-character code of letters and numbers typed during installation that comes with the
 * number of allowed computers.
 */
namespace Velvevia
{
    /*
     * contains the legal agreement
     */
    public class Agreement
    {
        /// <summary>
        /// The flag a picks which of the two License definitions is used and langEN picks the
        /// language; nothing else varies, so str is the only state the object keeps.
        /// </summary>
        public Agreement(bool a, bool langEN)
        {
            if (a)
            {
                // Arabic text is assigned first in each branch and replaced only when langEN is
                // true, so str is always set after construction; for example, a true with langEN
                // false leaves the Arabic in-program activation wording.
                str = "هذا اتفاق بين Velvevia وبين العميل الذي سنشير إليه في آخر الاتفاقية ، ويتم الاعتماد عليه من حيث الضمانات والصيانة والتحديثات التلقائية .\r\nتضمن لكم Velvevia جودة عمل البرنامج حسب اللائحة المرفقة مع البرنامج من حيث بيئة العمل المناسبة له . امتلاكك للترخيص يعطيك الفرصة للتحديثات التلقائية للبرنامج والتي تحسن من أداء عمل البرنامج.\r\n\r\nالاستخدام المسموح به:\r\nيجوز استخدام هذا البرنامج لجهاز واحد فقط أو أكثر حسب الترخيص الذي قمت بشرائه من Velvevia .\r\n\r\nالغير مسموح:\r\nلا يجوز استخدام هذا البرنامج لجهة أخرى ، ولا يجوز نسخ البرنامج أو توزيعه أو بيعه على الآخرين أو أخذ أفكار البرنامج وطريقة عمله إلا بإذن رسمي ورقي مختوم  من Velvevia ، وسيعاقب كل من يقوم بذلك إلى أقصى حد يسمح به القانون داخل المملكة العربية السعودية ،إو حسب ما ينص به حقوق النشر والطبع لدولة العميل .\r\n\r\nاصطلاحات:\r\nالعميل:\r\nأنت ، مستخدم البرنامج \r\n\r\nالترخيص:\r\nكود يحوي حروفا انجليزية وأرقام أو بريد إلكتروني ، يتم تفعيله من داخل البرنامج ، وهذا ضمن حقوق العميل التي تخوله لاستخدام البرنامج .\r\nتصدر هذه التراخيص من Velvevia للعميل ، ولا يوجد أي جهة أخرى تصدر هذا الترخيص.";
                // Checked inside each branch, so the two flags combine into four possible texts:
                // each License definition in either language.
                if(langEN)
                {
                    // Same content as the Arabic text above, with the License term defined as a
                    // code activated from within the program.
                    str = "This is an agreement between Velvevia and the customer, which we will refer to at the end of the agreement, and it is relied upon in terms of guarantees, maintenance, and automatic updates.\r\nVelvevia guarantees you the quality of the program’s work according to the regulations attached to the program in terms of the appropriate working environment for it. Having a license gives you the opportunity for automatic updates to the program that improve the performance of the program.\r\n\r\nPermitted use:\r\nThis software may be used for only one or more devices depending on the license you purchased from Velvevia.\r\n\r\nNot allowed:\r\nThis program may not be used for any other party, and the program may not be copied, distributed, or sold to others, or take the ideas of the program and how it works, except with official, stamped paper permission from Velvevia, and anyone who does so will be punished to the fullest extent permitted by law within the Kingdom of Saudi Arabia, or according to What is stipulated in the copyright of the client’s country.\r\n\r\nTerminology:\r\nClient:\r\nYou, the user of the software\r\n\r\nLicense:\r\nA code containing English letters, numbers, or e-mail, which is activated from within the program, and this is within the customer’s rights that authorize him to use the program.\r\nThese licenses are issued by Velvevia to the customer, and no other entity issues this license.";
                }
            }
            else
            {
                // Unlike the other branch, this text has no blank line before the License heading
                // and adds a closing sentence about the allowed computer count, followed by a
                // trailing line break.
                str = "هذا اتفاق بين Velvevia وبين العميل الذي سنشير إليه في آخر الاتفاقية ، ويتم الاعتماد عليه من حيث الضمانات والصيانة والتحديثات التلقائية .\r\nتضمن لكم Velvevia جودة عمل البرنامج حسب اللائحة المرفقة مع البرنامج من حيث بيئة العمل المناسبة له . امتلاكك للترخيص يعطيك الفرصة للتحديثات التلقائية للبرنامج والتي تحسن من أداء عمل البرنامج.\r\n\r\nالاستخدام المسموح به:\r\nيجوز استخدام هذا البرنامج لجهاز واحد فقط أو أكثر حسب الترخيص الذي قمت بشرائه من Velvevia .\r\n\r\nالغير مسموح:\r\nلا يجوز استخدام هذا البرنامج لجهة أخرى ، ولا يجوز نسخ البرنامج أو توزيعه أو بيعه على الآخرين أو أخذ أفكار البرنامج وطريقة عمله إلا بإذن رسمي ورقي مختوم  من Velvevia ، وسيعاقب كل من يقوم بذلك إلى أقصى حد يسمح به القانون داخل المملكة العربية السعودية ،إو حسب ما ينص به حقوق النشر والطبع لدولة العميل .\r\n\r\nاصطلاحات:\r\nالعميل:\r\nأنت ، مستخدم البرنامج \r\nالترخيص:\r\nترميز يتكون من 25 خانة تحوي حروفا انجليزية وأرقام ، تكتب أثناء تنصيب البرنامج ، وهذه ضمن حقوق العميل التي تخوله لاستخدام البرنامج .\r\nتصدر هذه التراخيص من Velvevia للعميل ، ولا يوجد أي جهة أخرى تصدر هذا الترخيص.\r\nويعطى مع الترخيص كمية الحواسيب المسموح لك باستخدامها.\r\n";
                if (langEN)
                {
                    // English counterpart of the 25-character wording; unlike its Arabic version
                    // it ends without a trailing line break.
                    str = "This is an agreement between Velvevia and the customer, which we will refer to at the end of the agreement, and it is relied upon in terms of guarantees, maintenance, and automatic updates.\r\nVelvevia guarantees you the quality of the program’s work according to the regulations attached to the program in terms of the appropriate working environment for it. Having a license gives you the opportunity for automatic updates to the program that improve the performance of the program.\r\n\r\nPermitted use:\r\nThis software may be used for only one or more devices depending on the license you purchased from Velvevia.\r\n\r\nNot allowed:\r\nThis program may not be used for any other party, and the program may not be copied, distributed, or sold to others, or take the ideas of the program and how it works, except with official, stamped paper permission from Velvevia, and anyone who does so will be punished to the fullest extent permitted by law within the Kingdom of Saudi Arabia, or according to What is stipulated in the copyright of the client’s country.\r\n\r\nTerminology:\r\nClient:\r\nYou, the user of the software\r\nLicense:\r\nA coding consisting of 25 characters containing English letters and numbers, written during the installation of the program, and this is within the customer’s rights that authorize him to use the program.\r\nThese licenses are issued by Velvevia to the customer, and no other entity issues this license.\r\nThe license includes the number of computers you are allowed to use.";
                }
            }
        }

        /// <summary>
        /// Public and writable, so a caller can replace the text after construction; the embedded
        /// \r\n pairs mark line and paragraph breaks.
        /// </summary>
        public string str;
    }
}
