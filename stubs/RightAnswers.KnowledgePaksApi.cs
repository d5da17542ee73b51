using System;
using System.Collections.Generic;

namespace RightAnswers.KnowledgePaksApi
{
    public class KnowledgePaksSearch { }
}
