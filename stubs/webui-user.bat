# Stand-in for the Stable Diffusion WebUI's webui-user.bat: serves HTTP on port 7860, as the WebUI does.
exec python3 -m http.server 7860
