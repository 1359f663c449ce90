document.getElementById("sample").textContent = "The sample dashboard is installed.";
